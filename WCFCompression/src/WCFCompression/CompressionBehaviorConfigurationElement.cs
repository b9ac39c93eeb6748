using System;
using System.ServiceModel.Configuration;
using System.Configuration;

namespace WCFCompression
{
#if !SILVERLIGHT
    public class CompressionBehaviorConfigurationElement : BehaviorExtensionElement
    {
        [ConfigurationProperty("compressionType", DefaultValue = CompressionType.GZip)]
        public CompressionType CompressionType
        {
            get { return (CompressionType)this["compressionType"]; }
        }

        public override Type BehaviorType
        {
            get { return typeof(CompressionBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new CompressionBehavior(CompressionType);
        }
    }
#endif
}
