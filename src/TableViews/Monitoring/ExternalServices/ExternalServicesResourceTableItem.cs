/*
 * Builds one monitoring grid row for an external service from one of two sources. A user session's
 * presence alone marks the row Success and supplies the remote address and user id. A generic
 * status instead has ReadGenericStatus decide the row status and error details. Both constructors
 * pass the service to the base and copy its ServerId, and a null service leaves ServerId null.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices;

/// <summary>
/// Table item for external services
/// </summary>
public class ExternalServicesResourceTableItem : MonitoringResourceTableItem
{
    #region Constructors (2) 

    /// <summary>
    /// A null session makes the row Critical, and RemoteAddress and UserId then stay null.
    /// </summary>
    public ExternalServicesResourceTableItem(ExternalService externalService, UserSessionStatus userSessionStatus) : base(externalService)
    {
        ExternalService = externalService;
        ServerId = externalService?.ServerId;
        if (userSessionStatus is not null)
        {
            RemoteAddress = userSessionStatus.RemoteAddress;
            UserId = userSessionStatus.UserId;
            Status = TableItemStatus.Success;
        }
        else
        {
            Status = TableItemStatus.Critical;
        }
    }

    public ExternalServicesResourceTableItem(ExternalService externalService, GenericStatus status) : base(externalService)
    {
        ExternalService = externalService;
        ServerId = externalService?.ServerId;
        // Critical is the starting value, so a null status yields a Critical row with no
        // GenericStatus, time or error.
        Status = TableItemStatus.Critical;
        if (status is not null)
        {
            GenericStatus = status;
            // A zero or invalid server time becomes null before conversion, so StatusTime stays
            // empty instead of holding a meaningless date.
            StatusTime = ConversionHelpers.FromServerToUiTime(status.Time.ConvertToNullIfInvalidOrZero());
            var (st, problem) = ReadGenericStatus(status);

            Status = st;
            // When ReadGenericStatus returns no problem, ErrorText and Error stay null while
            // Status still takes st.
            ErrorText = problem?.ErrorText;
            Error = (int?)problem?.Error;
        }
    }

    #endregion Constructors 

    #region Public Properties (7) 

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

    /// <summary>
    /// Remote address
    /// </summary>
    public string RemoteAddress { get; }

    /// <summary>
    /// Server Id
    /// </summary>
    public int? ServerId { get; }

    /// <summary>
    /// User id
    /// </summary>
    public int? UserId { get; }

    /// <summary>
    /// External server component
    /// </summary>
    public ExternalService ExternalService { get; }
    #endregion Public Properties 
}
