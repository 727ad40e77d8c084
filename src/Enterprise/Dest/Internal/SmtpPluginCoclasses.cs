namespace AlraLios.Enterprise.Dest.Internal
{
  // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
  public interface Attachment : ISAttachment {}
  public interface Attachments : ISAttachments {}
  public interface SMTPAddresses : ISSMTPAddresses {}
  public interface Smtp : ISSmtp {}
  public interface SmtpOptions : ISSmtpOptions {}
}
