/*
 * Static reflection helpers that classify types for later handling. They can tell whether a type
 * implements IEnumerable or the generic enumerable or dictionary interfaces, whether it can be
 * treated as a primitive, and what expansion depth an attribute declares. Interface checks pass
 * full interface names to Type.GetInterface instead of comparing against interface types. The
 * attribute lookup matches the attribute and its property by name through reflection, so it needs
 * no reference to the attribute's type.
 */
using System;
using System.Collections;
using System.Reflection;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// CommonHelper provides common helper routines
	/// </summary>
	internal class CommonHelper
	{
		/// <summary>
		/// GetInterface takes these full names; the backtick suffix is the generic arity, so `1
		/// matches IEnumerable&lt;T&gt; and `2 matches IDictionary&lt;TKey,TValue&gt;.
		/// </summary>
		internal static string IENUMERABLE_INTERFACE_NAME = "System.Collections.IEnumerable";
		internal static string GENERIC_IENUMERABLE_INTERFACE_NAME = "System.Collections.Generic.IEnumerable`1";
		internal static string GENERIC_IDICTIONARY_INTERFACE_NAME = "System.Collections.Generic.IDictionary`2";

		/// <summary>
		/// This routine enumerates through all elements that impliments <see cref="IEnumerable"/>
		/// until it finds a non-null element in the collection.
		/// </summary>
		/// <returns>Type or null of array doesn't contain non-null element</returns>
		internal static Type GetEnumerableBaseType(IEnumerable enumerable)
		{
			// A null argument throws NullReferenceException here. An empty sequence, or one
			// holding only nulls, returns null. For {null, "a", 5} the loop stops at "a" and
			// returns typeof(string).
			IEnumerator enumerator = enumerable.GetEnumerator();
			Type baseType = null;

			if (enumerator != null)
			{
				while (enumerator.MoveNext())
				{
					object element = enumerator.Current;
					if (element != null)
					{
						baseType = element.GetType();
						break;
					}
				}
			}

			return baseType;
		}

		/// <summary>
		/// Returns false for null, for any type implementing IEnumerable, and for IEnumerable
		/// itself; string is excluded because it implements IEnumerable.
		/// </summary>
		internal static bool IsNonEnumerableClassObject(Type type)
		{
			return type != null && (
				type.IsClass || type.IsAnsiClass || type.IsUnicodeClass) &&
				type.GetInterface(IENUMERABLE_INTERFACE_NAME) == null && 
				type != typeof(IEnumerable);
		}

		/// <summary>
		/// Decimal is not primitive in reflection, so it returns false, while string and DateTime
		/// are accepted explicitly.
		/// </summary>
		internal static bool CanBeDealtWithAsPrimitiveType(Type type)
		{
			return type != null && (type.IsPrimitive || type == typeof(string) || type == typeof(DateTime));
		}

		/// <summary>
		/// Accepts the attribute's type name with or without the Attribute suffix and returns the
		/// first matching value. It returns 0 for a null or empty array or when nothing matches.
		/// </summary>
		private static int GetComplexTypeExpansionLevels(object[] allAttributes)
		{
			if (allAttributes != null && allAttributes.Length > 0)
			{
				foreach (object complextType in allAttributes)
				{
					Type complextTypeType = complextType.GetType();
					if ((complextTypeType.Name.Equals("CrystalComplexTypeExpansionLevels")) || (complextTypeType.Name.Equals("CrystalComplexTypeExpansionLevelsAttribute")))
					{
						PropertyInfo [] properties = complextTypeType.GetProperties();

						foreach (PropertyInfo prop in properties)
						{
							// The property must be both int-typed and named MaxExpansionLevels;
							// GetValue is called with null because the property is not indexed.
							if ((prop.PropertyType == typeof(int)) && (prop.Name.Equals("MaxExpansionLevels")))
								return (int)prop.GetValue(complextType, null);
						}
					}
				}
			}

			return 0;

		}

		/// <summary>
		/// Passing true to GetCustomAttributes includes inherited attributes, and a null type
		/// yields 0.
		/// </summary>
		internal static int GetComplexTypeExpansionLevels(Type type)
		{
			if (type != null)
			{
				// Get all the attributtes applied to this type
				object[] allAttributes = type.GetCustomAttributes(true);
				return GetComplexTypeExpansionLevels(allAttributes);
			}
			return 0;

		}

		internal static int GetComplexTypeExpansionLevels(MemberInfo memberInfo)
		{
			if (memberInfo != null)
			{
				// Get all the attributtes applied to this type
				object[] allAttributes = memberInfo.GetCustomAttributes(true);
				return GetComplexTypeExpansionLevels(allAttributes);
			}
			return 0;
		}

		/// <summary>
		/// IsGenericType is checked first, so a non-generic type that implements
		/// IEnumerable&lt;T&gt; returns false. List&lt;int&gt; returns true through the
		/// GetInterface branch.
		/// </summary>
		internal static bool IsGenericEnumerableInterface(Type type)
		{
			return type != null && type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>) ||
				type.GetInterface(GENERIC_IENUMERABLE_INTERFACE_NAME) != null);
		}

		/// <summary>
		/// Dictionary&lt;string,int&gt; returns true through GetInterface, and IDictionary&lt;,&gt;
		/// itself returns true through its generic definition.
		/// </summary>
		internal static bool IsGenericDictionaryInterface(Type type)
		{
			return type != null && type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>) ||
				type.GetInterface(GENERIC_IDICTIONARY_INTERFACE_NAME) != null);
		}
	}
}
