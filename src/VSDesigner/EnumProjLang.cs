/*
 * Enumerates project language kinds, with Unknown as the zero default.
 */
using System.Security.Cryptography;
using EnvDTE;
using VSLangProj;
using Microsoft.VisualStudio.Shell;

namespace AlraLios.VSDesigner
{
	internal enum EnumProjLang
	{
		Unknown = 0,
		CSharp,
		JSharp,
		VB,
		Web
	}
}
