namespace AlraLios.Enterprise
{
	/// <summary>
	/// Hands a plug-in wrapper out as one of its interfaces (LicenseKey.Interface). The wrappers are
	/// plain managed objects in this build, so the object itself is that interface.
	/// </summary>
	internal static class ComMarshalObject
	{
		internal static object GetComMarshalObject(object obj, System.Type type)
		{
			if (obj != null && !type.IsInstanceOfType(obj))
				throw new System.InvalidCastException(obj.GetType() + " does not implement " + type);
			return obj;
		}
	}
}
