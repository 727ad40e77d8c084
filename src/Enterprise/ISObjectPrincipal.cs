namespace AlraLios.Enterprise
{
	/// <summary>Principles that represent users and groups. This class contains security-related information about the object. */ 
	public interface ISObjectPrincipal
	{
		/// <summary>The role for this principal. */
		CeRole Role { get; set; }

		/// <summary>Determines whether or not rights are inherited from the immediate parents. */
        bool Inherited { get; set; }

        /// <summary>Determines whether or not rights are inherited from groups */
        bool AdvancedInheritGroups { get; set; }

        /// <summary>Determines whether or not rights are inherited from parentfolder */
        bool AdvancedInheritFolders { get; set; }

		/// <summary>The ID of the principal. */ 
		int ID { get; }

		/// <summary>The name of the principal. */ 
		string Name { get; }

		/// <summary>Combines the original rights and inherited rights. */ 
		SecurityRights Rights { get; }

		/// <summary>Specifies the rights this principal inherited from their parents, specified recursively for each inherited parent.  Does not include this principal&apos;&apos;s original rights. */ 
		SecurityRights InheritedRights { get; }

		/// <summary>Combining the attributes of both the principal and its roll attributes, specified recursively for each inherited parent.*/
		CePrincipalAttributes AttributesSet { get; }
			
		/// <summary>Reflects the rights of the principal, taking into account the role, inheritance, owner and supervisor values.*/
        SecurityLimits Limits { get; }

    }
}
