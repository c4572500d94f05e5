/*
 * Edits a data source profile's title and the time-series database it belongs to. Load copies both
 * from the profile and Save writes them back. The database id is held in the shared
 * DataSourceProfileEditDataContext rather than here, so the select command and Load change it for
 * every view model given that context.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile;

public class DataSourceProfileDetailViewModel :
    GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
{
    private readonly DataSourceProfileEditDataContext _context;
    private CentralServer.DataSourceProfile _resource;
    private string _title;

    public DataSourceProfileDetailViewModel(DataSourceProfileEditDataContext context)
    {
        _context = context;
        SelectDatabaseCommand = new HardCommand(ExecuteSelectDatabaseCommand, CanExecuteSelectDatabaseCommand);
        // The title must contain at least one non-whitespace character.
        AddValidationRule(
            () => Title,
            () => this,
            x => !string.IsNullOrWhiteSpace(x.Title),
            x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
            ValidationSeverity.Error);
    }

    [NotifyPropertyChanged(false)]
    [TrackChanges(ReadOnRegistration = false)]
    public int DatabaseId => _context.DatabaseId;

    public ICommand SelectDatabaseCommand { get; }

    [TrackChanges]
    public bool IsNew => _resource?.IsNew() ?? false;

    public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
    {
        _resource = (CentralServer.DataSourceProfile)resource;

        Title = _resource.Title;
        _context.DatabaseId = _resource.DatabaseId;

        ResetChanges();
        UpdateState();
    }

    public void Save(CentralServer.ICSObject resource, UpdateRequest request)
    {
        var profile = (CentralServer.DataSourceProfile)resource;

        profile.Title = Title;
        profile.DatabaseId = DatabaseId;
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Title
    {
        get => _title;
        set => SetField2(ref _title, value);
    }

    private bool CanExecuteSelectDatabaseCommand()
    {
        return true;
    }

    private void ExecuteSelectDatabaseCommand()
    {
        // The cached time-series databases are refreshed before the picker opens, so the list
        // shows current entries.
        Globals.CurrentSession.DataReader.Refresh(
            new List<CentralServer.CSObjectTypes>
            {
                CentralServer.CSObjectTypes.Timeseriesdatabase
            });

        // The current id is preselected; only when the picker returns true is the new id stored in
        // the context and Update called.
        CentralServer.IResource timeSeriesDatabase = new CentralServer.TimeSeriesDatabase
                                      {
                                          Id = _context.DatabaseId
                                      };
        if (Common.Utils.SelectTimeSeriesDatabase(
                ref timeSeriesDatabase,
                true))
        {
            _context.DatabaseId = timeSeriesDatabase.Id;
            Update();
        }
    }
}
