using CentralServer;

namespace Csc.Data.Local
{
    /// <summary>
    /// A plain row around an object.
    /// </summary>
    public class CsObjectRow<T> : ICsObjectRow<T> where T : ICSObject
    {
        public CsObjectRow(T csObject)
        {
            CsObject = csObject;
        }

        public T CsObject { get; }

        ICSObject ICsObjectRow.CsObject => CsObject;
    }
}
