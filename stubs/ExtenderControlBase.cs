// Stand-in for the toolkit base classes that the extender imports; no registry serves them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : ExtenderControl
    {
        protected V GetPropertyValue<V>(string name, V nullValue)
        {
            return ViewState[name] == null ? nullValue : (V)ViewState[name];
        }

        protected void SetPropertyValue<V>(string name, V value)
        {
            ViewState[name] = value;
        }

        static T Find<T>(MemberInfo member) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(member, typeof(T));
        }

        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
        {
            var descriptor = new ScriptBehaviorDescriptor(Find<ClientScriptResourceAttribute>(GetType()).ComponentType, targetControl.ClientID);
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                bool isEvent = Find<ExtenderControlEventAttribute>(property) != null;
                if (!isEvent && Find<ExtenderControlPropertyAttribute>(property) == null)
                    continue;
                object value = property.GetValue(this, null);
                var defaultValue = Find<DefaultValueAttribute>(property);
                var clientName = Find<ClientPropertyNameAttribute>(property);
                if (defaultValue != null && Equals(value, defaultValue.Value))
                    continue;
                string name = clientName == null ? property.Name : clientName.PropertyName;
                if (isEvent)
                    descriptor.AddEvent(name, (string)value);
                else
                    descriptor.AddProperty(name, value);
            }
            yield return descriptor;
        }

        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            yield return new ScriptReference(Find<ClientScriptResourceAttribute>(GetType()).ResourceName, GetType().Assembly.FullName);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // This stub throws when the class has no ClientCssResourceAttribute, while the toolkit
            // registers style sheets only for the attributes that are present.
            string url = Page.ClientScript.GetWebResourceUrl(GetType(), Find<ClientCssResourceAttribute>(GetType()).ResourceName);
            if (Page.Items[url] == null)
            {
                Page.Items[url] = url;
                Page.Header.Controls.Add(new LiteralControl("<link rel=\"stylesheet\" href=\"" + url + "\" />"));
            }
        }
    }

    public class ExtenderControlPropertyAttribute : Attribute
    {
    }

    public class ExtenderControlEventAttribute : Attribute
    {
    }

    public class ClientPropertyNameAttribute : Attribute
    {
        public ClientPropertyNameAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }

    public class ClientScriptResourceAttribute : Attribute
    {
        public ClientScriptResourceAttribute(string componentType, string resourceName)
        {
            ComponentType = componentType;
            ResourceName = resourceName;
        }

        public string ComponentType { get; }
        public string ResourceName { get; }
    }

    public class ClientCssResourceAttribute : Attribute
    {
        public ClientCssResourceAttribute(string resourceName)
        {
            ResourceName = resourceName;
        }

        public string ResourceName { get; }
    }
}

namespace AjaxControlToolkit.Design
{
    public class ExtenderControlBaseDesigner<T> : System.Web.UI.Design.ExtenderControlDesigner
    {
    }
}
