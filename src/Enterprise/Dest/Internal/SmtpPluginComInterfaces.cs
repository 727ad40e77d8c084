namespace AlraLios.Enterprise.Dest.Internal
{
  // Native interfaces that the wrappers call; members as the wrappers use them.
  public interface ISAttachment
  {
    // Members the wrappers call that the type library import left out.
    string EmbedName { get; set; }
    string MimeType { get; set; }
  }
}
