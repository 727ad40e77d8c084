/*
 * Declares the COM interface that holds the settings for sending mail over SMTP, from server and
 * login to recipients and content, and that is set up through Initialize with a property set and a
 * locale.
 */
namespace AlraLios.Enterprise.Dest.Internal {
  using AlraLios.Enterprise.Internal;
  using System;
  using System.Runtime.InteropServices;

  [Guid("7B4038EF-71C4-45B4-B80C-F4A6EB3FEFDD"), TypeLibType(0x1040), ComImport]
  public interface ISSmtpOptions {
    [DispId(0x73), TypeLibFunc(0x41)]
    void Initialize([MarshalAs(UnmanagedType.Interface), In] Properties pProps, [In] uint lLocale);
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Dest.Internal.ISAttachments Attachments { get; }
    /// <summary>
    /// The recipient lists are get-only, so callers change them through Add and Delete on the
    /// returned address collection instead of replacing it.
    /// </summary>
    AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses CCAddresses { get; }
    string Delimiter { get; set; }
    string DomainName { get; set; }
    bool EnableAttachments { get; set; }
    bool EnableSSL { get; set; }
    string Message { get; set; }
    int Port { get; set; }
    string SenderAddress { get; set; }
    string ServerName { get; set; }
    AlraLios.Enterprise.Dest.Internal.CeAuthentication SMTPAuthentication { get; set; }
    string SMTPPassword { get; set; }
    string SMTPUserName { get; set; }
    string Subject { get; set; }
    AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses ToAddresses { get; }
  }
}
