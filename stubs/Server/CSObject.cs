// Stand-in for the video management server's common object class: id, type and the request helpers that every
// configuration object shares. Copies are deep (made through the objects' JSON form).

using System.Collections.Generic;
using Newtonsoft.Json;

namespace CentralServer
{
    public abstract class CSObject : ICSObject, __n357d8293c859df280bc600b7
    {
        private static readonly JsonSerializerSettings CopySettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        public int Id { get; set; }

        [JsonIgnore]
        public abstract CSObjectTypes ObjectType { get; }

        public DatabaseType DatabaseType { get; set; }

        public bool IsSystemObject { get; set; }

        /// <summary>
        /// The typed parameter blocks the object carries (see <see cref="ParameterHelper"/>): type name -> JSON.
        /// </summary>
        public Dictionary<string, string> EncodedParameters { get; set; } = new Dictionary<string, string>();

        public bool IsNew()
        {
            return Id <= 0;
        }

        public CsId GetCsId()
        {
            return new CsId(ObjectType, Id);
        }

        public virtual object Clone()
        {
            return JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this, CopySettings), GetType(), CopySettings);
        }

        public UpdateRequestObject ToUpdateRequestObject()
        {
            return new UpdateRequestObject(IsNew() ? RequestOperationType.New : RequestOperationType.Update, this);
        }

        public UpdateRequestObject ToDeleteRequestObject()
        {
            return new UpdateRequestObject(RequestOperationType.Delete, this);
        }

        public override string ToString()
        {
            return GetType().Name + "#" + Id;
        }
    }
}
