/*
 * Builds a monitoring grid row for an LDAP user group from its generic status. The view model
 * passes a null status for groups the server reported nothing about. The row starts Critical and
 * takes status, time and error details only when a status is given, with ReadGenericStatus
 * deciding the final status.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups;

/// <summary>
/// Table item for external user groups
/// </summary>
public class ExternalUserGroupResourceTableItem : MonitoringResourceTableItem
{
    #region Constructors (1) 

    public ExternalUserGroupResourceTableItem(UserGroupLdap userGroup, GenericStatus status) : base(userGroup)
    {
        Status = TableItemStatus.Critical;
        if (status is not null)
        {
            GenericStatus = status;
            StatusTime = ConversionHelpers.FromServerToUiTime(status.Time.ConvertToNullIfInvalidOrZero());
            var (st, problem) = ReadGenericStatus(status);

            Status = st;
            // ErrorText and Error stay null when ReadGenericStatus reports no problem.
            ErrorText = problem?.ErrorText;
            Error = (int?)problem?.Error;
        }
    }

    #endregion Constructors 

    #region Public Properties (4) 
    public string ErrorText
    {
        get;
    }

    /// <summary>
    /// Generic status change
    /// </summary>
    public GenericStatus GenericStatus { get; }

    /// <summary>
    /// Error
    /// </summary>
    public int? Error { get; }

    /// <summary>
    /// Last test date and time
    /// </summary>
    public DateTime? StatusTime { get; }
    #endregion Public Properties 
}
