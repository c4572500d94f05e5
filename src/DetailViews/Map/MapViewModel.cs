/*
 * Loads, validates and saves a map's background image, which is held in a BinaryData object named
 * "BackgroundImage". The BinaryData is requested together with the map, and Load decodes it into
 * Image. If no such record arrives, Load creates an empty one tied to the map. SetImageData checks
 * byte size and pixel count before storing new bytes and flagging the change. BeginSave then sends
 * the record as an add or an edit, but only once a change has been flagged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    public class MapViewModel : ResourceViewModel<CentralServer.Map>
    {
	    private Image _image;
	    private BinaryData _imageData;
	    private bool _isImageChanged;

		/// <summary>
		/// Upper limit on width times height, in pixels, checked in SetImageData.
		/// </summary>
		const long MAX_IMAGE_RESOLUTION = 34_594_560L;
		const long MAX_IMAGE_SIZE_ON_DISK = 5 * 1024 * 1024; // 5 MiB

		public MapViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			// The marking page is shown only when the Details page's own view model holds an
			// image, not this class's Image.
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.MapMarking)
			{
				IsVisibleDelegate = () => ((MapDetailViewModel) PageViewModelInfos[PageViewType.Details].ViewModel).Image != null
			});
		}

		public byte[] ImageData => _imageData.Data;

		public Image Image
		{
			get => _image;

			// The old image is disposed only when SetProperty reports a change, so assigning the
			// same instance again does not dispose an image still in use.
			set
			{
				var oldImage = _image;
				if (SetProperty(ref _image, value))
					oldImage?.Dispose();
			}
		}

		protected override void FillObjectRequestEx(ObjectRequestEx request)
		{
			base.FillObjectRequestEx(request);

			// Asks for binary data and polygons to come back with the map, so Load can find the
			// background image in the response.
			request.ObjectTypes.Add(CSObjectTypes.BinaryData);
			request.ObjectTypes.Add(CSObjectTypes.Polygon);
		}

		protected override void Load(CentralServer.Map resource, ObjectResult response)
		{
			if (response != null)
			{
				_imageData = response.GetCsObjects<BinaryData>().FirstOrDefault(x => x.Name == "BackgroundImage");

				// A record with zero-length data keeps the record but leaves Image unset.
				if (_imageData != null && _imageData.Data.Length > 0)
				{
					Image = Image.FromStream(new MemoryStream(ImageData));
				}
			}

			// Runs when the response is null or has no "BackgroundImage" entry, so SetImageData
			// and BeginSave always have a record to write into.
			if (_imageData == null)
			{
				_imageData = new BinaryData
				{
					Id = Globals.CurrentSession.IdGenerator.GetNextId(),
					ResourceId = resource.Id,
					Name = "BackgroundImage"
				};
			}
		}

		protected override void BeginSave(CentralServer.Map resource, UpdateRequest request)
		{
			if (_isImageChanged)
			{
				// A record created by Load is new, so it is added; one read from the server is
				// edited.
				request.UpdateRequestObjects.Add(new UpdateRequestObject(_imageData.IsNew() ? RequestOperationType.Add : RequestOperationType.Edit, _imageData));
			}
		}




		public void SetImageData(byte[] data)
		{
			if (data.Length > MAX_IMAGE_SIZE_ON_DISK)
			{
				throw new CscException($"Image size exceeds {MAX_IMAGE_SIZE_ON_DISK.FormatWith(Globals.Formatters.BinaryBytesFormatter)}");
			}

			// The bytes are decoded before the resolution check, so undecodable data throws here.
			var image = Image.FromStream(new MemoryStream(data));
			if (image.Size.Width * image.Size.Height > MAX_IMAGE_RESOLUTION)
			{
				var mult = Conversion.Multiplier.GetMultiplier(MAX_IMAGE_RESOLUTION, Conversion.MultiplierType.Metric);
				throw new CscException($"Image resolution exceeds {mult.Calculate(MAX_IMAGE_RESOLUTION):0.00} {mult.GetUnit(Conversion.UnitType.Information)}Pixels");
			}


			// State changes only after both checks pass, so a rejected image leaves the previous
			// bytes, image and change flag untouched.
			_imageData.Data = data;
			_isImageChanged = true;
			Image = image;

			OnImageChanged();
		}

		public event EventHandler ImageChanged;

		protected virtual void OnImageChanged()
		{
			ImageChanged?.Invoke(this, EventArgs.Empty);
		}
	}

}
