using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Server;

using System;

using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Storage;

/// <summary>
/// The retention quota page view model.
/// </summary>
[ViewAttribute(typeof(RetentionQuotaPageView))]
public class RetentionQuotaPageViewModel 
	: Csc.Infrastructure.Bindings.PageViewModel
{
    private readonly CentralServer.Server _server;

    [TrackChanges]
    private DateTime _eraserTimeIntervalFromTime;

    [TrackChanges]
    private DateTime _eraserTimeIntervalToTime;

    [TrackChanges]
    private bool _isEraserTimeIntervalAvailable;

    /// <summary>
    /// Initializes a new instance of the <see cref="RetentionQuotaPageViewModel"/> class.
    /// </summary>
    /// <param name="server">CentralServer.Server instance</param>
    public RetentionQuotaPageViewModel(CentralServer.Server server)
    {
        _server = server;
    }


    [UsedImplicitly]
    /// <summary>
    /// Gets or sets the erasertime interval from time.
    /// </summary>
    public DateTime EraserTimeIntervalFromTime
    {
        get { return _eraserTimeIntervalFromTime; }
        set { SetProperty2(ref _eraserTimeIntervalFromTime, value, nameof(EraserTimeIntervalFromTime)); }
    }


    [UsedImplicitly]
    /// <summary>
    /// Gets or sets the erasertime interval to time.
    /// </summary>
    public DateTime EraserTimeIntervalToTime
    {
        get { return _eraserTimeIntervalToTime; }
        set { SetProperty2(ref _eraserTimeIntervalToTime, value, nameof(EraserTimeIntervalToTime)); }
    }

    [UsedImplicitly]
    /// <summary>
    /// Gets or sets a value indicating whether gets or sets the value indicationg whether erasertime interval is available..
    /// </summary>
    public bool IsEraserTimeIntervalAvailable
    {
        get { return _isEraserTimeIntervalAvailable; }
        set { SetProperty2(ref _isEraserTimeIntervalAvailable, value, nameof(IsEraserTimeIntervalAvailable)); }
    }

    /// <inheritdoc />
    public override void Load()
    {
        // Fields are set directly, so no change notification fires before ResetChanges sets the
        // baseline.
        _isEraserTimeIntervalAvailable = _server.IsEraserTimeIntervalAvailable;
        _eraserTimeIntervalFromTime = ConversionHelpers.FromServerToUiTime(_server.EraserTimeIntervalFromTime.FromAODate());
        _eraserTimeIntervalToTime = ConversionHelpers.FromServerToUiTime(_server.EraserTimeIntervalToTime.FromAODate());

        if (!_server.IsEraserTimeIntervalAvailable)
        {
            // Defaults when the interval is off, as fractions of a day: 0.75 × 24 h is 18:00 and
            // 20/24 is 20:00.
            _eraserTimeIntervalFromTime = ConversionHelpers.FromServerToUiTime((0.75).FromAODate());
            _eraserTimeIntervalToTime = ConversionHelpers.FromServerToUiTime((20.0 / 24.0).FromAODate());
        }

        // The loaded or default values become the baseline, so the page does not start out
        // changed.
        ResetChanges();
        Update();
    }

    /// <inheritdoc />
    public override void Save()
    {
        _server.IsEraserTimeIntervalAvailable = _isEraserTimeIntervalAvailable;
        // Only the fractional part of the OA date is stored, which is the time of day: 45000.25
        // becomes 0.25, which is 06:00.
        _server.EraserTimeIntervalFromTime = ConversionHelpers.FromUiToServerTime(_eraserTimeIntervalFromTime).ToOADate().GetFractionalPart();
        _server.EraserTimeIntervalToTime = ConversionHelpers.FromUiToServerTime(_eraserTimeIntervalToTime).ToOADate().GetFractionalPart();
    }
}
