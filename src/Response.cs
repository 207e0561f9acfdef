/*
 * Data contract with a Result string and a Message string, both serialized.
 */
namespace TRUSTWIPE
{
  using System.Runtime.Serialization;

  [DataContract]
  class Response
  {
    /// <summary>
    /// 操作結果[OK, NG, ERROR]
    /// </summary>
    [DataMember]
    public string Result { get; set; }
    [DataMember]
    public string Message { get; set; }
  }
}
