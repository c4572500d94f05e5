/*
 * Connects a Postgres connection form to its view model and turns the entered settings into a
 * connection string or a JSON blob. When the view is bound, its five text editors are tied to the
 * view model's properties, an error manager is registered against the view model, and each field's
 * caption is stored under the property's name in FieldNames. Unbinding drops every binding. The
 * view model validates host, port and username. It builds both a real and a password-masked
 * connection string, and saves and restores its fields as JSON through GetData and SetData.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
  using Helpers = Csc.Infrastructure.Bindings.Helpers;

  public partial class PostgresConnectionView : CscXtraView
  {
    public PostgresConnectionView()
    {
      InitializeComponent();
      // The handlers are attached after InitializeComponent, so the editors they bind already
      // exist when ViewModelBinding fires.
      ViewModelBinding += GenericDatabaseSetupView_ViewModelBinding;
      ViewModelUnbinding += GenericDatabaseSetupView_ViewModelUnbinding;
    }

    #region private

    private void GenericDatabaseSetupView_ViewModelUnbinding(object sender, EventArgs e)
    {
      ControlBindings.Clear();
    }

    private void GenericDatabaseSetupView_ViewModelBinding(object sender, EventArgs e)
    {
      // The cast throws if the bound view model is not a PostgresConnectionViewModel.
      var viewModel = (PostgresConnectionViewModel)ViewModel;
      ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host);
      // Port is an int? while the editor holds text. The last converter parses the editor value
      // back into an int, passing -1 as the fallback.
      ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port, x => x, x => Helpers.ParseInt(x, -1));
      ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username);
      ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel, x => x.Password);
      ControlBindings.AddBinding(_database.TextEdit, x => x.EditValue, viewModel, x => x.Database);

      // The error manager is registered after the bindings and reads errors from the same view
      // model.
      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
      
      // FieldNames is keyed by view-model property name and holds the caption shown to the user,
      // so "Port" maps to the text of _port.Caption.
      viewModel.FieldNames["Host"] = _host.Caption;
      viewModel.FieldNames["Port"] = _port.Caption;
      viewModel.FieldNames["Username"] = _username.Caption;
      viewModel.FieldNames["Database"] = _database.Caption;
      viewModel.FieldNames["Password"] = _password.Caption;
    }

    #endregion
  }

  [View(typeof(PostgresConnectionView))]
  public class PostgresConnectionViewModel : DatabaseConnectionViewModel
  {
    public PostgresConnectionViewModel()
    {
      // A new view model starts with port 5432 rather than empty.
      _port = DefaultPort;
      // A null Host is checked as an empty string, so the helper never receives null.
      AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(Host ?? ""), _ => string.Format(Properties.Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
      // An empty port passes, and the connection string then falls back to 5432. The int cast only
      // runs once null has been ruled out.
      AddValidationRule(() => Port, () => this, x => Port is null || ValidationHelpers.IsValidPort((int)Port), _ => string.Format(Properties.Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
      AddValidationRule(() => Username, () => this, x => !string.IsNullOrWhiteSpace(Username), _ => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
    }

    [NotifyPropertyChanged(false)]
    public string Database
    {
      get => _database;
      set
      {
        // Update runs only when SetField reports a change, so assigning the same value again does
        // nothing. The other setters follow the same pattern.
        if (SetField(ref _database, value))
        {
          Update();
        }
      }
    }

    [NotifyPropertyChanged(false)]
    public string Host
    {
      get => _host;
      set
      {
        if (SetField(ref _host, value))
        {
          Update();
        }
      }
    }

    [NotifyPropertyChanged(false)]
    public bool IsNew
    {
      get => _isNew;
      set
      {
        if (SetField(ref _isNew, value))
        {
          Update();
        }
      }
    }

    [NotifyPropertyChanged(false)]
    public string Password
    {
      get => _password;
      set
      {
        if (SetField(ref _password, value))
        {
          Update();
        }
      }
    }

    [NotifyPropertyChanged(false)]
    public int? Port
    {
      get => _port;
      set
      {
        if (SetField(ref _port, value))
        {
          Update();
        }
      }
    }

    [NotifyPropertyChanged(false)]
    public string Username
    {
      get => _username;
      set
      {
        if (SetField(ref _username, value))
        {
          Update();
        }
      }
    }

    public override string GetConnectionString()
    {
      // Each value is trimmed, then quoted by Escape where needed. Pool settings are fixed at a
      // minimum of 5 and a maximum of 100.
      var port = (Port ?? DefaultPort).ToString();
      var host = Escape(Host?.Trim());
      var database = Escape(Database?.Trim());
      var username = Escape(Username?.Trim());
      var password = Escape(Password?.Trim());

      return $"User id={username};Password={password};Host={host};Port={port};Database={database};Pooling=true;Minimum Pool Size=5;Maximum Pool Size=100;";
    }

    public override string GetDisplayConnectionInfo()
    {
      var port = (Port ?? DefaultPort).ToString();
      var host = Host?.Trim();
      var database = Database?.Trim();
      var username = Username?.Trim();
      var password = Escape(Password?.Trim());
      // The password is always shown as eight asterisks, and host, database and username are not
      // escaped.
      return $"User id={username};Password={"********"};Host={host};Port={port};Database={database};Pooling=true;Minimum Pool Size=5;Maximum Pool Size=100;";
    }

    private string Escape(string text)
    {
      // Null, empty or plain text is returned as is. Text containing ;, ' or " is wrapped in
      // double quotes with inner quotes doubled, so pa;s"s becomes "pa;s""s".
      if (string.IsNullOrEmpty(text) || text.IndexOfAny(new[] { ';', '\'', '"' }) < 0)
      {
        return text;
      }
      return "\"" + text.Replace("\"", "\"\"") + "\"";
    }

    #region Overrides of GenericDatabaseSetupViewModel

    public override void SetData(string value)
    {
      try
      {
        // Any failure, such as malformed JSON, lands in the catch block and clears all five fields
        // to null.
        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<PostresData>(value);
        Username = result.Username;
        Host = result.Host;
        Port = result.Port;
        Database = result.Database;
        Password = result.Password;
      }
      catch (Exception)
      {
        Username = null;
        Host = null;
        Port = null;
        Database = null;
        Password = null;
      }
    }

    public override string GetData()
    {
      // Values are stored untrimmed and unescaped, exactly as SetData reads them back.
      var data = new PostresData()
      {
        Username = Username,
        Host = Host,
        Port = Port,
        Database = Database,
        Password = Password
      };

      return Newtonsoft.Json.JsonConvert.SerializeObject(data);
    }
    #endregion

    private string _database;
    private string _host;
    private bool _isNew;
    private string _password;
    private int? _port;
    private string _username;
    private static int DefaultPort = 5432;

    /// <summary>
    /// Sets the JSON shape shared by GetData and SetData, with one property per field.
    /// </summary>
    private class PostresData
    {
      public string Username { get; set; }

      public string Host { get; set; }

      public int? Port { get; set; }

      public string Password { get; set; }

      public string Database { get; set; }
    }
  }
}
