/*
 * Data contract for one record: integer ID, byte status, device ID, info, remarks, creation and
 * update timestamps.
 */
using System;
using System.Runtime.Serialization;


namespace TRUSTWIPE
{
  [DataContract]
  class LCMHistory
  {
    [DataMember]
    public int RecordID { get; set; }

    /// <summary>
    /// A byte, so values range from 0 to 255.
    /// </summary>
    [DataMember]
    public byte Status { get; set; }

    [DataMember]
    public string DeviceID { get; set; }

    [DataMember]
    public string Info { get; set; }

    [DataMember]
    public string Remarks { get; set; }

    [DataMember]
    public DateTime CreateDate { get; set; }

    [DataMember]
    public DateTime UpdateDate { get; set; }

  }
}
