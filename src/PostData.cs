namespace TRUSTWIPE
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Body posted to the server, pairing the credentials with the QR payload and device fields.
  /// </summary>
  [DataContract]
  public class PostData
  {
    /// <summary>
    /// 認証用ユーザID
    /// </summary>
    [DataMember]
    public string CompanyID { get; set; }
    /// <summary>
    /// 認証用パスワード（認証が不要の場合はダミーを渡す）
    /// </summary>
    [DataMember]
    public string CompanyCredential { get; set; }

    #region : QR Code :
    /// <summary>
    /// QR Code Json
    /// </summary>
    [DataMember]
    public QrCode QrCode { get; set; }

    /// <summary>
    /// These three members sit beside QrCode rather than inside it, so the server reads them as
    /// top-level keys.
    /// </summary>
    [DataMember]
    public string DeviceID { get; set; }

    [DataMember]
    public string DisposalNumber { get; set; }

    /// <summary>
    /// Kept as a string, so the date format is whatever the sender writes, with no DateTime
    /// conversion.
    /// </summary>
    [DataMember]
    public string CompleteDate { get; set; }

    #endregion : QR Code :

  }


  /// <summary>
  /// QR payload of erasure results; the short lowercase names are the JSON keys and must stay as
  /// written.
  /// </summary>
  [DataContract]
  public class QrCode
  {
    /// <summary>
    /// QR Code バージョン
    /// </summary>
    [DataMember]
    public string dv { get; set; }
    /// <summary>
    /// プロダクトID
    /// </summary>
    [DataMember]
    public string pid { get; set; }
    /// <summary>
    /// 処理案件ID
    /// </summary>
    [DataMember]
    public string tid { get; set; }
    /// <summary>
    /// 処分番号
    /// </summary>
    [DataMember]
    public string DisposalNumber { get; set; }
    /// <summary>
    /// 日付時刻    2014/07/28 14:15:12
    /// </summary>
    [DataMember]
    public string dt { get; set; }
    /// <summary>
    /// GlobalID
    /// </summary>
    [DataMember]
    public string GlobalID { get; set; }
    /// <summary>
    /// メーカー名
    /// </summary>
    [DataMember]
    public string Maker { get; set; }
    /// <summary>
    /// 型番
    /// </summary>
    [DataMember]
    public string ModelNumber { get; set; }
    /// <summary>
    /// SerialNumber
    /// </summary>
    [DataMember]
    public string SerialNumber { get; set; }
    /// <summary>
    /// 簡易データ消去結果
    /// </summary>
    [DataMember]
    public string disk1 { get; set; }
    /// <summary>
    /// 簡易データ消去結果
    /// </summary>
    [DataMember]
    public string disk2 { get; set; }
    /// <summary>
    /// 簡易データ消去結果
    /// </summary>
    [DataMember]
    public string disk3 { get; set; }
  }
}
