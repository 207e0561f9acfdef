/*
 * Data contract carrying a status string and a URL string.
 */
namespace TRUSTWIPE
{
  using System.Runtime.Serialization;

  [DataContract]
  class DisposalStatus
  {
    [DataMember]
    public string Status { get; set; }
    [DataMember]
    public string Url { get; set; }
  }
}
