/*
 * Data contract holding company ID and credential strings plus device and base identifiers, all
 * serialized.
 */
namespace TRUSTWIPE
{
  using System.Runtime.Serialization;


  [DataContract]
  class DeviceRequest
  {
    [DataMember]
    public string CompanyID { get; set; }
    [DataMember]
    public string CompanyCredential { get; set; }

    [DataMember]
    public string DeviceID { get; set; }
    [DataMember]
    public string BaseID { get; set; }
  }
}
