namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for ISExtendedErrorHelper.
	/// </summary>
	public interface ISExtendedErrorHelper
	{
		AlraLios.Enterprise.ExtendedErrorInfo GetEnterpriseError();
	}
}
