/*
 * Data contract carrying a status string and a disposal number.
 */
namespace TRUSTWIPE
{
  using System.Runtime.Serialization;

  [DataContract]
  class CertStatus
  {
    [DataMember]
    public string Status { get; set; }
    [DataMember]
    public string DisposalNumber { get; set; }
  }
}
