// Plain stand-in for the robotics runtime's service core, which no registry serves: only the
// members that the proxies in src/ call, so that they build and run without the host.
using System;
using System.IO;

namespace Microsoft.Dss.Core
{
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        object Clone();
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    /// <summary>
    /// Marker only.
    /// </summary>
    public class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    /// <summary>
    /// Marker only.
    /// </summary>
    public class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
    }
}

// Namespaces that LED_Light.cs imports and uses nothing from.
namespace Microsoft.Dss.ServiceModel.DsspServiceBase { }
namespace Microsoft.Ccr.Core { }
namespace Microsoft.Dss.Core.DsspHttp { }
namespace Microsoft.Dss.Core.Transforms { }
namespace Microsoft.Robotics.Services.ContactSensor.Proxy { }
