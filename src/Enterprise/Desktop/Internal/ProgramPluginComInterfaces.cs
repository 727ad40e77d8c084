namespace AlraLios.Enterprise.Desktop.Internal
{
  // Native interfaces that the wrappers call; members as the wrappers use them.
  public interface ISJavaProgram
  {
    // Members the wrappers call that the type library import left out.
    string Args { get; set; }
    string Classpath { get; set; }
    object File { set; }
    object FileName { get; }
    object HasPassword { get; }
    object IsPasswordNotEmpty { get; }
    string MainClass { get; set; }
    string Password { set; }
    string UserName { get; set; }
    string WorkingDir { get; set; }
  }
  public interface ISScriptProgram
  {
    // Members the wrappers call that the type library import left out.
    string Args { get; set; }
    object File { set; }
    object FileName { get; }
    object HasPassword { get; }
    object IsPasswordNotEmpty { get; }
    string Password { set; }
    string UserName { get; set; }
    string WorkingDir { get; set; }
  }
  public interface ISProgramGlobal
  {
    // Members the wrappers call that the type library import left out.
    bool GlobalCredentialsEnabled { get; set; }
    object HasPassword { get; }
    object IsPasswordNotEmpty { get; }
    bool JavaImpersonationUsed { get; set; }
    string Password { set; }
    bool RunBinaryAndScriptAllowed { get; set; }
    bool RunJavaAllowed { get; set; }
    string UserName { get; set; }
  }
}
