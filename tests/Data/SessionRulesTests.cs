/*
 * Runs Session rules against the local server with the test licence installed. One test covers
 * free channels and room for licences. The other covers the record state the session gives an
 * object after it is saved, edited and deleted. Each test logs in through ConnectionTests.Login
 * with an empty password, wraps the connection in a Session, and waits up to 30 seconds for
 * InitializeAsync before reading the session's data.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Xunit;

namespace Garvanex.Shell.Tests.Data
{
    public class SessionRulesTests
    {
        [Fact]
        public void FreeChannelsAreTheLicensedLessTheEnabledOnes()
        {
            // Installed before logging in, since a login without a licence gives InvalidLicense
            // instead of Succeeded.
            LocalServer.InstallLicenseForTests();
            using (var connection = new CscConnection())
            {
                Assert.Equal(ServerErrorCode.Succeeded, ConnectionTests.Login(connection, "localhost", "").Result);
                using (var session = new Session(connection))
                {
                    Assert.True(session.InitializeAsync().Wait(30000));
                    // The enabled channels are counted from the session's cached DeviceChannels
                    // after initialization.
                    var enabled = session.DataReader.GetCache<DeviceChannel>().Values.Count(x => x.IsEnabled);

                    // The free count is the licensed count less the enabled ones. For example, a
                    // licence for 16 channels with 4 enabled must give 12.
                    Assert.Equal(session.License.ChannelCount - enabled, session.GetFreeChannelCount(default).Result);
                    Assert.True(session.CanAddLicense(ModelLicenses.BasicMultichannel, 1));
                    Assert.False(session.CanAddLicense(ModelLicenses.BasicMultichannel, session.License.ChannelCount));
                }
            }
        }

        [Fact]
        public void SavedObjectsAreMarkedCreatedOrUpdated()
        {
            LocalServer.InstallLicenseForTests();
            using (var connection = new CscConnection())
            {
                Assert.Equal(ServerErrorCode.Succeeded, ConnectionTests.Login(connection, "localhost", "").Result);
                using (var session = new Session(connection))
                {
                    Assert.True(session.InitializeAsync().Wait(30000));
                    // The id comes from the session's generator, and the folder goes under
                    // SafeDefaultFolderId.
                    var folder = new Folder { Id = session.IdGenerator.GetNextId(), Title = "Marked", FolderId = session.SafeDefaultFolderId };
                    var result = session.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { folder.ToUpdateRequestObject() } }
                    }).Single();
                    // Map turns the id the folder was sent with into the id the server saved it
                    // under. The cached copy is looked up by that id.
                    var created = session.DataReader.GetCachedItem<Folder>(result.Map[folder.Id]);
                    // This folder is never sent to the server, so the session gives it no record
                    // state.
                    var unsaved = new Folder { Id = session.IdGenerator.GetNextId() };

                    Assert.Equal(RecordState.Created, session.GetObjectRecordState(created));
                    Assert.Equal(RecordState.None, session.GetObjectRecordState(unsaved));

                    var edited = (Folder)created.Clone();
                    edited.Title = "Marked again";
                    session.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { edited.ToUpdateRequestObject() } }
                    });
                    // After its update the object keeps Created and gains Updated. The states
                    // combine as flags rather than one replacing the other.
                    Assert.Equal(RecordState.Created | RecordState.Updated, session.GetObjectRecordState(edited));

                    session.DataManager.UpdateObjects(DatabaseType.Configuration, new List<UpdateRequest>
                    {
                        new UpdateRequest { UpdateRequestObjects = { edited.ToDeleteRequestObject() } }
                    });
                    // Deleting clears both marks, leaving None as for an object that was never
                    // saved.
                    Assert.Equal(RecordState.None, session.GetObjectRecordState(edited));
                }
            }
        }
    }
}
