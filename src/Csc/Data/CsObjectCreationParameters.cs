using System;
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Data
{
    /// <summary>
    /// One way of making a new object of a type: the action's text, the view that edits the new object, what the
    /// action needs before it can run, and what is done with the context and the object once made.
    /// </summary>
    public class CsObjectCreationParameters
    {
        public CSObjectTypes CsObjectType { get; set; }

        /// <summary>
        /// Tells apart the ways of making one type (null for the type's only way).
        /// </summary>
        public object Id { get; set; }

        public object Tag { get; set; }

        public string Text { get; set; }

        public Type ViewType { get; set; }

        public BindingOptions BindingOption { get; set; }

        public List<IRestriction> Restrictions { get; } = new List<IRestriction>();

        public Action<ResourceContext> ContextAction { get; set; }

        public Action<ICSObject> AfterCreate { get; set; }
    }
}
