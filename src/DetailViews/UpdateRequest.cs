using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex;using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Holds one or more server update requests; the last entry is the current set and the first is
	/// a temporary set.
	/// </summary>
	public class UpdateRequest
	{

	    #region Constructors
		public UpdateRequest()
		{
			// Starts with exactly one request, so Last() below never throws.
			UpdateRequests = new List<CentralServer.UpdateRequest> {new CentralServer.UpdateRequest()};
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the last set of update requests.
		/// </summary>
		/// <value>
		/// The update request objects.
		/// </value>
		public List<UpdateRequestObject> UpdateRequestObjects
		{
			// With a single request, this is the same list that TempUpdateRequestObjects would
			// return before it inserts.
			get { return UpdateRequests.Last().UpdateRequestObjects; }
		}

		/// <summary>
		/// Gets the first update request.
		/// </summary>
		/// <value>
		/// The temporary update request objects.
		/// </value>
		public List<UpdateRequestObject> TempUpdateRequestObjects
		{
			get
			{
				// Reading this getter inserts a new request at the front on first use, after which
				// the first and last entries are different requests.
				if (UpdateRequests.Count < 2)
					UpdateRequests.Insert(0, new CentralServer.UpdateRequest());

				return UpdateRequests.First().UpdateRequestObjects;
			}
		}

		/// <summary>
		/// The list of <see cref="UpdateRequests"/>.
		/// </summary>
		/// <value>
		/// The update requests.
		/// </value>
		public List<CentralServer.UpdateRequest> UpdateRequests { get; private set; }
		#endregion
	}
}
