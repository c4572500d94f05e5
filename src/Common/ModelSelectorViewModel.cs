using System;
using System.Linq;
using Csc.Data;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Picks one device model among the session's models that the selector accepts (all of them
    /// when it is null).
    /// </summary>
    public class ModelSelectorViewModel : SingleItemSelectorViewModel<DeviceModelWrapper>
    {
        public ModelSelectorViewModel(Func<DeviceModelWrapper, bool> modelSelector)
            : base(() => Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().Values.Where(x => modelSelector == null || modelSelector(x)))
        {
        }
    }
}
