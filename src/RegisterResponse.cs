namespace TRUSTWIPE
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Registration reply; Result is a plain string of OK, NG or ERROR.
  /// </summary>
  [DataContract]
  class RegisterResponse
  {
    /// <summary>
    /// 操作結果[OK, NG, ERROR]
    /// </summary>
    [DataMember]
    public string Result { get; set; }
    [DataMember]
    public string Message { get; set; }
    /// <summary>
    /// 案件番号
    /// </summary>
    [DataMember]
    public string DisposalNumber { get; set; }
  }
  /// <summary>
  /// Extended registration reply; it repeats RegisterResponse's members and adds the QR screen
  /// fields, so shared keys must change in both.
  /// </summary>
  [DataContract]
  class RegisterResponse2
  {
    /// <summary>
    /// 操作結果[OK, NG, ERROR]
    /// </summary>
    [DataMember]
    public string Result { get; set; }
    [DataMember]
    public string Message { get; set; }
    /// <summary>
    /// 案件番号
    /// </summary>
    [DataMember]
    public string DisposalNumber { get; set; }
    /// <summary>
    /// レスポンスIPアドレス
    /// </summary>
    [DataMember]
    public string ResponseIpAdd { get; set; }
    /// <summary>
    /// QR画面表示メッセージ
    /// </summary>
    [DataMember]
    public string QRScreenMsg { get; set; }
    /// <summary>
    /// QR画面表示付属メッセージ（%DATE%でログインに成功した日付に置換）
    /// </summary>
    [DataMember]
    public string QRScreenMsg2 { get; set; }
    /// <summary>
    /// QR画面表示エラーコード
    /// </summary>
    [DataMember]
    public string QRScreenCode { get; set; }
  }
}
