/*
 * Checks that a Session's cache follows saves made against the configuration database. One test
 * saves and deletes through a second connection and watches the first session's cache. The other
 * saves through the session's own DataManager, reads the change back through DataReader, then
 * saves the unchanged copy to restore the original title. Each test installs the test license and
 * logs in before the session is created, and allows initialization 30 seconds.
 */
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
        public void CacheFollowsSavesOfOtherSessions()
        {
            LocalServer.InstallLicenseForTests();
            // Two connections are used so that the save comes from a different session than the
            // one whose cache is checked.
            using (var watching = new CscConnection())
            using (var saving = new CscConnection())
            {
                Assert.Equal(ServerErrorCode.Succeeded, ConnectionTests.Login(watching, "localhost", "").Result);
                Assert.Equal(ServerErrorCode.Succeeded, ConnectionTests.Login(saving, "127.0.0.1", "").Result);

                using (var session = new Session(watching))
                {
                    Assert.True(session.InitializeAsync().Wait(30000));
                    // The id comes from the session's IdGenerator and is only the id sent with the
                    // request; the server assigns the stored id, which comes back in result.Map.
                    var folder = new Folder { Id = session.IdGenerator.GetNextId(), Title = "Saved elsewhere", FolderId = session.SafeDefaultFolderId };

                    var result = saving.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { folder.ToUpdateRequestObject() } }
                    }).Single();

                    Assert.Equal(0, result.ErrorCode);
                    // Map translates the sent folder.Id into the server's id, and every later
                    // cache lookup uses that new id.
                    var newId = result.Map[folder.Id];
                    // This check runs right after UpdateObjects returns, with no wait, so the
                    // watching cache must already hold the other session's save by then.
                    Assert.Equal("Saved elsewhere", session.DataReader.GetCachedItem<Folder>(newId).Title);
                    Assert.True(session.DataReader.Cache.Resource.ContainsKey(newId));

                    // The delete request is built from the cached copy, so the folder must still
                    // be in the cache at this point.
                    saving.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { session.DataReader.GetCachedItem<Folder>(newId).ToDeleteRequestObject() } }
                    });
                    // Once the delete is seen, GetCachedItem returns null for the id instead of
                    // throwing.
                    Assert.Null(session.DataReader.GetCachedItem<Folder>(newId));
                }
            }
        }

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
                    // First throws if there is no device resource, so the configuration must hold
                    // at least one device.
                    var cached = session.DataReader.GetCache<Resource>().Values.First(x => x.Type == ResourceType.Device);
                    // Editing a clone keeps the cached instance untouched; the assertion below
                    // relies on that.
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

                    // Saving an unedited clone of the first read puts the original title back,
                    // leaving the configuration as it was found.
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
