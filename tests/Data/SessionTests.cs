using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Xunit;

namespace Garvanex.Shell.Tests.Data
{
    public class SessionTests
    {
        [Fact]
        public void SaveThroughDataManagerReadsBackThroughDataReader()
        {
            LocalServer.InstallLicenseForTests();
            using (var connection = new CscConnection())
            {
                var login = ConnectionTests.Login(connection, "localhost", "");
                Assert.Equal(ServerErrorCode.Succeeded, login.Result);

                using (var session = new Session(connection))
                {
                    Assert.True(session.InitializeAsync().Wait(30000));
                    var cached = session.DataReader.GetCache<Resource>().Values.First(x => x.Type == ResourceType.Device);
                    var edited = (Resource)cached.Clone();
                    edited.Title = cached.Title + " (renamed)";

                    var results = session.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { edited.ToUpdateRequestObject() } }
                    });

                    Assert.Equal(0, results.Single().ErrorCode);
                    Assert.Equal(edited.Title, session.DataReader.GetCachedItem<Resource>(cached.Id).Title);
                    Assert.Equal(edited.Title, session.DataReader.Cache.GetItemOrDefault<Resource>(cached.Id).Title);
                    // What was read before the save stays as it was.
                    Assert.NotEqual(edited.Title, cached.Title);

                    session.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { ((Resource)cached.Clone()).ToUpdateRequestObject() } }
                    });
                    Assert.Equal(cached.Title, session.DataReader.GetCachedItem<Resource>(cached.Id).Title);
                }
            }
        }
    }
}
