// Stands in for the development environment's name creation service: new components on a design
// surface are named after their type, "reportDocument1", "reportDocument2", ... as Visual Studio
// names them.
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace AlraLios.DesignHost
{
    public class NameCreationService : INameCreationService
    {
        public string CreateName(IContainer container, Type dataType)
        {
            string stem = char.ToLowerInvariant(dataType.Name[0]) + dataType.Name.Substring(1);
            for (int n = 1; ; n++)
                if (container == null || container.Components[stem + n] == null)
                    return stem + n;
        }

        public bool IsValidName(string name)
        {
            if (string.IsNullOrEmpty(name) || !(char.IsLetter(name[0]) || name[0] == '_'))
                return false;
            foreach (char c in name)
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            return true;
        }

        public void ValidateName(string name)
        {
            if (!IsValidName(name))
                throw new ArgumentException("'" + name + "' is no valid component name");
        }
    }
}
