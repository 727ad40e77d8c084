namespace AlraLios.Enterprise.Desktop.Internal
{
  // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
  public interface BinaryProgram : ISBinaryProgram {}
  public interface JavaProgram : ISJavaProgram {}
  public interface Program : ISProgram {}
  public interface ProgramGlobal : ISProgramGlobal {}
  public interface ScriptProgram : ISScriptProgram {}
}
