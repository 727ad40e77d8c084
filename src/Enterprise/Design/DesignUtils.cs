/*
 * Design-time helpers for Windows Forms and the component model: they locate paths in a Visual
 * Studio project, size a list box to its items, rebuild property descriptors so that a
 * LocalizedDefaultStringValueAttribute becomes a DefaultValueAttribute carrying the looked-up
 * string, and write an image resource to the temp folder. LocalizePropertyDescriptor is the core
 * that the GetProperties overloads and LocalizeProperties build on; it returns null when a
 * property needs no change, and each caller then keeps the original descriptor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlraLios.Enterprise.Design
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class DesignUtils
    {
        private DesignUtils()
        {
        }

        [System.CLSCompliant(false)]
        public static String GetProjectPath(EnvDTE.ProjectItem projectItem, string fileName)
        {
            // Get the project path
            EnvDTE.Project project = projectItem.ContainingProject;

            // The directory holding the project file; a null or empty fileName returns it as-is,
            // otherwise fileName is combined onto it.
            String projectDir   = Path.GetDirectoryName(project.FileName);

            if (fileName == null || fileName.Length == 0)
                return projectDir;

            String projectPath  = Path.Combine(projectDir, fileName);

            return projectPath;
        }

        public static int GetPreferredHeight(ListBox listBox, int buffer)
        {
            if (listBox.Items.Count == 0)
                return 0;

            // Every row is taken to be as tall as the first: with height 13, buffer 4 and 5 items
            // the result is (13 + 4) * 5 = 85.
            int itemHeight   = listBox.GetItemHeight(0);
            int preferredHeight = (itemHeight + buffer ) * listBox.Items.Count;

            return preferredHeight;
        }

        public static int GetPreferredHeight(ListBox listBox)
        {
            return DesignUtils.GetPreferredHeight( listBox, 0 );
        }

        public static int GetPreferredHeight(CheckedListBox listBox)
        {
            // A checked list box gets 4 extra pixels per row over the plain version.
            return DesignUtils.GetPreferredHeight( listBox, 4 );           
        }

        public static int GetPreferredWidth(ListBox listBox)
        {
            // Starts at -1, so an empty list yields -1; otherwise the result is the widest
            // measured item text, truncated to whole pixels.
            int preferredWidth = -1;

            using( Graphics grfx = listBox.CreateGraphics() )
            {
                foreach(Object item in listBox.Items)
                {
                    int itemWidth = (int)grfx.MeasureString( listBox.GetItemText( item ), listBox.Font ).Width;
                    preferredWidth = Math.Max( preferredWidth, itemWidth );
                }
            }
            return preferredWidth;
        }

        public static int GetPreferredWidth(CheckedListBox listBox)
        {
            // Adds 23 to the text width, so an empty list gives -1 + 23 = 22.
            return DesignUtils.GetPreferredWidth((ListBox)listBox) + 17 + 6;
        }


        public static PropertyDescriptor LocalizePropertyDescriptor(IComponent component, PropertyDescriptor property)
        {
            if (component == null)
                throw new System.ArgumentNullException("component");

            if (property == null)
                throw new System.ArgumentNullException("property");

            LocalizedDefaultStringValueAttribute defaultStringAttr = (LocalizedDefaultStringValueAttribute)
                property.Attributes[typeof(LocalizedDefaultStringValueAttribute)];

            if (defaultStringAttr == null)
                return null;

            // Copies every existing attribute and appends a DefaultValueAttribute holding the
            // string the attribute already resolved, then builds a new descriptor for the
            // component's type with that set.
            Attribute [] tempAttributes = new Attribute[property.Attributes.Count + 1];
            property.Attributes.CopyTo(tempAttributes, 0);
            tempAttributes[property.Attributes.Count] = new DefaultValueAttribute(defaultStringAttr.Value);

            property = TypeDescriptor.CreateProperty(component.GetType(), property, tempAttributes);

            return property;
        }

        public static PropertyDescriptorCollection GetProperties(IComponent component, PropertyDescriptorCollection properties)
        {
       
            if ( component == null )
                throw new System.ArgumentNullException("component");

            if ( properties == null )
                throw new System.ArgumentNullException("properties");

            // Each property passes through unchanged unless it carries the localized default
            // attribute, so the result keeps the input's count and order.
            IList tempPropertyDescriptors = new ArrayList(properties.Count);
            
            foreach(PropertyDescriptor property in properties)
            {
                PropertyDescriptor tempDescriptor = DesignUtils.LocalizePropertyDescriptor(component, property);
                if (tempDescriptor == null)
                    tempDescriptor = property;
                
                tempPropertyDescriptors.Add(tempDescriptor);
            }
			
            PropertyDescriptor[] tempArray = new PropertyDescriptor[tempPropertyDescriptors.Count];
            tempPropertyDescriptors.CopyTo(tempArray, 0);

            properties = new PropertyDescriptorCollection(tempArray);

            return properties;
        }

        public static PropertyDescriptorCollection GetProperties(IComponent component)
        {
            if ( component == null )
				throw new System.ArgumentNullException("component");

            // Passing true skips any custom type descriptor on the component and reads the
            // properties from its type.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component, true);

            return GetProperties( component, properties );
        }

        public static PropertyDescriptorCollection GetProperties(IComponent component, Attribute[] attributes)
        {
            if ( component == null )
				throw new System.ArgumentNullException("component");

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component, attributes, true);

            return GetProperties( component, properties );
        }

        public static void LocalizeProperties(IComponent component, IDictionary properties)
        {
            if ( component == null )
				throw new System.ArgumentNullException("component");

            if ( properties == null )
				throw new System.ArgumentNullException("properties");

            if ( properties.Count == 0 )
                return;

            // Changes are staged in a second table and written back after the loop, because
            // assigning into properties while enumerating its Keys would break that enumeration;
            // keys must be strings and values PropertyDescriptors, or the casts throw.
            IDictionary tempHashtable = new Hashtable();

            foreach(string key in properties.Keys)
            {
                PropertyDescriptor property = (PropertyDescriptor)properties[key];

                property = DesignUtils.LocalizePropertyDescriptor(component, property);

                if ( property != null )
                    tempHashtable.Add(key, property);
            }

            foreach(string tempKey in tempHashtable.Keys)
            {
                properties[tempKey] = tempHashtable[tempKey];
            }
        }

        public static string GetDesignTimeImageURL(string filename)
        {
            // The file name is a fixed prefix plus the resource name, placed in the TEMP folder;
            // when TEMP is unset the combined path is just the file name, relative to the current
            // directory.
            string tempFileName = "_ST1MP3" + filename;

            string tempDir = System.Environment.GetEnvironmentVariable("TEMP");

            if (tempDir == null)
                tempDir = string.Empty;

            string tempPath = Path.Combine(tempDir, tempFileName);

            // If the ID file doesn't exist we need to create it
            if (System.IO.File.Exists(tempPath))
                return tempPath;

            // Read in the image and build the ID file 
            // Need to hardcode FileMode.Create since FileMode.CreateNew
            // will fail even if the file is not accessible, ie if we are building the file
            // in another thread. 
            byte[] imageBytes = AlraLios.Enterprise.Utils.Utilities.GetImageResource(filename);
            // FileMode.Create truncates a file that appeared after the Exists check rather than
            // failing on it.
            FileStream tempStream = new FileStream(tempPath, FileMode.Create);
            tempStream.Write(imageBytes, 0, imageBytes.Length);
            tempStream.Close();

            return tempPath;
        }
    }
}
