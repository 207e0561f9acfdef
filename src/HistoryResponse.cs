/*
 * Data contract pairing a lowercase id, serialized under that name, with Message.
 */
namespace TRUSTWIPE
{
  using System.Runtime.Serialization;

  [DataContract]
  class HistoryResponse
  {
    [DataMember]
    public string id { get; set; }
    [DataMember]
    public string Message { get; set; }
  }
}
