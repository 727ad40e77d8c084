using System;
using System.Collections;

using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Data;




namespace AlraLios.Data.AdoDotNetInterop
{
    /// <summary>
    /// Static helpers that merge several XML schemas into one root schema, repoint their namespaces
    /// to the root's, and record which namespace each element name belongs to.
    /// </summary>
    public class SchemaCollectionUtils
    {
        public const string DEFAULT_XML_SCHEMA_NAMESPACE = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// Moves every top-level item of the source into the destination; the item objects are
        /// shared, not copied.
        /// </summary>
        private static void AddObjectsToSchema(XmlSchema xmlSchemaSource, XmlSchema xmlSchemaDest)
        {
            XmlSchemaObjectTable schemaElements = xmlSchemaSource.Elements;
            XmlSchemaObjectTable complexTypes = xmlSchemaSource.SchemaTypes;

            int i = 0;
            for (i = 0; i < xmlSchemaSource.Items.Count; i++)
            {
                xmlSchemaDest.Items.Add(xmlSchemaSource.Items[i]);
            }
        }

        /// <summary>
        /// Sets the schema's target namespace unconditionally, then repoints prefixes and item
        /// references only when the namespace actually changes.
        /// </summary>
        private static void FixRefsInSchema(XmlSchema xmlSchema, string oldTargetNamespace, string sTargetNamespace)
        {
            int i;

            xmlSchema.TargetNamespace = sTargetNamespace;

            // Update the xml schema to use the new namespace 
            if (oldTargetNamespace != sTargetNamespace)
            {
                // Add all the names spaces with the new value that had the old value
                for (i = 0; i < xmlSchema.Namespaces.Count; i++)
                {
                    XmlQualifiedName oldNamespace = new XmlQualifiedName(xmlSchema.Namespaces.ToArray()[i].Name,
                                                                         oldTargetNamespace);

                    if (xmlSchema.Namespaces.ToArray()[i].Equals(oldNamespace))
                    {
                        // Adding an existing prefix replaces its namespace, so the count stays the
                        // same and the loop index stays valid.
                        xmlSchema.Namespaces.Add(xmlSchema.Namespaces.ToArray()[i].Name, sTargetNamespace);
                    }
                }
                
                FixRefsInSchemaObject(xmlSchema, oldTargetNamespace, sTargetNamespace);

                
            }
        }

        /// <summary>
        /// Walks only top-level items; nested elements are reached through FixRefsInComplexType.
        /// </summary>
        private static void FixRefsInSchemaObject(XmlSchema xmlSchema, string oldTargetNamespace, string newTargetNamespace)
        {
            
            XmlSchemaElement element;
            XmlSchemaAny anyItem;
            XmlSchemaType schemaType;
            XmlSchemaComplexType complexType;

            int i;
            for ( i=0; i<xmlSchema.Items.Count; i++ )
            {
                 XmlSchemaObject schemaObject = xmlSchema.Items[i];
        
                 element = schemaObject as XmlSchemaElement;
                 anyItem = schemaObject as XmlSchemaAny;
                 schemaType = schemaObject as XmlSchemaType;
                
                 if ( anyItem!=null && anyItem.Namespace!=null )
                 {
                     if ( anyItem.Namespace.Equals(oldTargetNamespace) )
                         anyItem.Namespace=newTargetNamespace;
                 }
                 else if ( element!=null )
                 {
                    
                     // Add all the names spaces with the new value that had the old value
                     for (int j = 0; j < element.Namespaces.Count; j++)
                     {
                         XmlQualifiedName oldNamespace = new XmlQualifiedName(element.Namespaces.ToArray()[j].Name,
                                                                              oldTargetNamespace);

                         if (element.Namespaces.ToArray()[j].Equals(oldNamespace))
                         {
                             element.Namespaces.Add(element.Namespaces.ToArray()[j].Name, newTargetNamespace);
                         }
                     }
                     
                     // An element with no type name has an empty namespace, so this comparison is
                     // still safe.
                     if ( element.SchemaTypeName.Namespace.Equals(oldTargetNamespace) )
                     {
                         element.SchemaTypeName
                             = new XmlQualifiedName(element.SchemaTypeName.Name, newTargetNamespace);
                     }
                     
                     XmlSchemaComplexType elementSchemaType = element.SchemaType as XmlSchemaComplexType;
                     if ( elementSchemaType!=null )
                     {
                         FixRefsInComplexType(elementSchemaType, oldTargetNamespace, newTargetNamespace);
                     }
                 }
                 else if ( schemaType!=null )
                 {
                     complexType = schemaType as XmlSchemaComplexType;
                     if ( complexType!=null )
                     {
                         FixRefsInComplexType(complexType, oldTargetNamespace, newTargetNamespace);
                     }
                 }
            }
        }
        
        // Update the element with the correct namespaces
        private static void FixRefsInElements(XmlSchema xmlSchema, string oldTargetNamespace, string sTargetNamespace)
        {
            XmlSchemaElement schemaElement = null;
            XmlSchemaObjectTable schemaElements = xmlSchema.Elements;

            foreach (DictionaryEntry kvPair in schemaElements)
            {

                XmlQualifiedName key = (XmlQualifiedName)kvPair.Key;
                schemaElement = schemaElements[key] as XmlSchemaElement;

                if (schemaElement != null)
                {
                    // Add all the names spaces with the new value that had the old value
                    for (int i = 0; i < schemaElement.Namespaces.Count; i++)
                    {
                        XmlQualifiedName oldNamespace = new XmlQualifiedName(schemaElement.Namespaces.ToArray()[i].Name,
                                                                             oldTargetNamespace);

                        if (schemaElement.Namespaces.ToArray()[i].Equals(oldNamespace))
                        {
                            schemaElement.Namespaces.Add(schemaElement.Namespaces.ToArray()[i].Name, sTargetNamespace);
                        }
                    }

                    if (schemaElement.SchemaTypeName.Namespace.Equals(oldTargetNamespace))
                    {
                        schemaElement.SchemaTypeName = new XmlQualifiedName(schemaElement.SchemaTypeName.Name, sTargetNamespace);
                    }

                    XmlSchemaComplexType elementComplexType = schemaElement.ElementSchemaType as XmlSchemaComplexType;
                    if (elementComplexType != null)
                    {
                        FixRefsInComplexType(elementComplexType, oldTargetNamespace, sTargetNamespace);
                    }

                }
            }
        }

        // Update the complextypes mthat have the ANY element with the correct target namespace
        // This is done to support deserializing of the database output into a namespace generic typed dataset
        private static void FixRefsInSchemaTypes(XmlSchemaObjectTable schemaTypesTable, string oldTargetNamespace, string sTargetNamespace)
        {

            foreach (DictionaryEntry kvPair in schemaTypesTable)
            {
                XmlQualifiedName key = (XmlQualifiedName)kvPair.Key;
                XmlSchemaComplexType complexType = schemaTypesTable[key] as XmlSchemaComplexType;

                if (complexType != null)
                {
                    FixRefsInComplexType(complexType, oldTargetNamespace, sTargetNamespace);
                }
            }
        }

        // Update the complextypes mthat have the ANY element with the correct target namespace
        // This is done to support deserializing of the database output into a namespace generic typed dataset
        private static void FixRefsInComplexType(XmlSchemaComplexType complexType, string oldTargetNamespace, string sTargetNamespace)
        {
            XmlSchemaComplexContent contentModel
                = complexType.ContentModel as XmlSchemaComplexContent;

            if (contentModel == null)
                return;

            XmlSchemaComplexContentRestriction content
                = contentModel.Content as XmlSchemaComplexContentRestriction;

            if (content == null)
                return;

            XmlSchemaParticle particle = content.Particle;
            XmlSchemaChoice choice   = particle as XmlSchemaChoice;
            XmlSchemaSequence sequence = particle as XmlSchemaSequence;

            if (sequence == null && choice == null)
                return;

            int iItemCount = sequence == null ? choice.Items.Count : sequence.Items.Count;
            for (int i = 0; i < iItemCount; i++)
            {
                XmlSchemaObject child = sequence == null ? choice.Items[i] : sequence.Items[i];

                // Update the element with the correct namespace
                XmlSchemaAny schemaAnyElement = child as XmlSchemaAny;
                if (schemaAnyElement != null)
                {
                    if (schemaAnyElement.Namespace != null && schemaAnyElement.Namespace.Equals(oldTargetNamespace))
                    {
                        schemaAnyElement.Namespace = sTargetNamespace;
                    }
                }

                // Update elements with the correct ref name and schema type names
                XmlSchemaElement schemaElement = child as XmlSchemaElement;
                if (schemaElement != null)
                {
                    XmlQualifiedName refName = schemaElement.RefName;
                    string sRefNameNamespace = refName.Namespace;

                    // Any non-empty ref namespace other than the target is redirected, not just
                    // the old one, and the comparison ignores case.
                    if (sRefNameNamespace != null && (sRefNameNamespace.Length > 0 && string.Compare(sRefNameNamespace, sTargetNamespace, true) != 0))
                    {
                        XmlQualifiedName newQualifiedName = new XmlQualifiedName(refName.Name, sTargetNamespace);
                        schemaElement.RefName = newQualifiedName;
                    }
                        

                    XmlQualifiedName schemaTypeName = schemaElement.SchemaTypeName;
                    if (schemaTypeName != null && schemaTypeName.Namespace.Equals(oldTargetNamespace))
                    {
                        schemaElement.SchemaTypeName = new XmlQualifiedName(schemaTypeName.Name, sTargetNamespace);
                    }

                    // Add all the names spaces with the new value that had the old value
                    for (int j = 0; j < schemaElement.Namespaces.Count; j++)
                    {
                        XmlQualifiedName oldNamespace = new XmlQualifiedName(schemaElement.Namespaces.ToArray()[j].Name,
                                                                             oldTargetNamespace);

                        if (schemaElement.Namespaces.ToArray()[j].Equals(oldNamespace))
                        {
                            schemaElement.Namespaces.Add(schemaElement.Namespaces.ToArray()[j].Name, sTargetNamespace);
                        }
                    }
                }

            }
        }

       
        /// <summary>
        /// Validation problems are swallowed so that reading and compiling carry on.
        /// </summary>
        private static void OnValidationEvent(Object sender, ValidationEventArgs e) 
        {
            e.Exception.ToString();    
        }

        /// <summary>
        /// Reads schemas one after another from a single string, merges them into the schema whose
        /// target namespace is the first schema's, and loads the result into an untyped DataSet.
        /// Returns null when no schema is read or when any later step throws; schemaInfo stays null
        /// only in the first case.
        /// </summary>
        public static DataSet ConvertXmlSchemaCollectionToDataSet(string sXmlSchemaCollection, out InternalXmlSchemaInfo schemaInfo)
        {
            schemaInfo = null;

            DataSet returnDataSet = null;

            StringReader strReader = null;
            XmlTextReader xtReader = null;
            MemoryStream memStream = null;
            try
            {
                strReader = new StringReader(sXmlSchemaCollection);
                xtReader = new XmlTextReader(strReader);
                // With no resolver, includes and imports in the text are not fetched from
                // anywhere.
                xtReader.XmlResolver = null;

                ValidationEventHandler valEventHandler = new ValidationEventHandler(OnValidationEvent);

                ArrayList schemas = new ArrayList();
                XmlSchema xmlSchema = null;
                XmlSchema rootSchema = null;
                
                // Get all the XMLSchemas
                int i = 0;
                // Each pass reads one schema element; a read that throws, usually from trailing
                // text, ends the loop rather than failing the whole call.
                while (!xtReader.EOF)
                {
                    // Consume all the character data beofre reading if there is any
                    xtReader.ResetState();

                    try
                    {
                        xmlSchema = XmlSchema.Read(xtReader, valEventHandler);
                    }
                    catch (Exception)
                    {
                        // Got an exception when trying to read more schemas in so we are done
                        break;
                    }

                    if (xmlSchema == null)
                    {
                        break;
                    }
                    else
                    {
                        schemas.Add(xmlSchema);
                        i++;
                    }
                }

                if (schemas.Count == 0)
                {
                    // Didn't get anything so bail out.
                    return null;
                }



                // Build the schema info 
                // This also tells us what the namespace for the root schema is
                schemaInfo = BuildSchemaInfo(schemas);


                
                // Consolidate all the schemas into one
                // The Root schema that is chosen is the root namespace schema that will be the typed dataset's namespace
                string sRootNamespace = schemaInfo.Tree.RootNode.Namespace;

                // Get the root schema
                foreach (XmlSchema schmea in schemas)
                {
                    // If no schema has this namespace, rootSchema stays null and the merge below
                    // throws, which the outer catch turns into a null return.
                    if (string.Equals(sRootNamespace,schmea.TargetNamespace == null ? string.Empty : schmea.TargetNamespace))
                    {
                        rootSchema = schmea;
                        break;
                    }
                }

                // Create a list of target namespaces so we can find and fix
                // everythig that is pointing to the old target namespace
                
                string[] oldTargetNamespaces = new string[schemas.Count];
                int iCount = 0;
                foreach (XmlSchema schema in schemas)
                {
                    // These are captured up front since each schema's TargetNamespace is
                    // overwritten on its first FixRefsInSchema pass.
                    oldTargetNamespaces[iCount++] = schema.TargetNamespace;
                }
                


                foreach (XmlSchema schema in schemas)
                {
                    // Skip the root namespace since we don't have to modify it
                    if (!object.ReferenceEquals(schema, rootSchema))
                    {

                        // Update references to other schemas before adding them to the root schema otherwise validation may complain about missing references
                        for (int j=0; j<iCount; j++)
                        {
                            // After the first pass the target namespace is already the root's, so
                            // later passes only rewrite references that still carry one of the
                            // other old namespaces. With schemas A, B and C and root A, schema B
                            // is called for A, B and C in turn.
                            FixRefsInSchema(schema, oldTargetNamespaces[j], sRootNamespace);    
                        }
                        

                        // Add to the root schema
                        AddObjectsToSchema(schema, rootSchema);

                    }
                }

                // Compile the final schema
                rootSchema.Compile(valEventHandler);


                // Set up the typed dataset's schema
                memStream = new MemoryStream();
                rootSchema.Write(memStream);
                returnDataSet = new DataSet();
                
                // Rewind after writing, or ReadXmlSchema would start at the end of the stream and
                // read nothing.
                memStream.Position = 0;
                returnDataSet.ReadXmlSchema(memStream);
                
            }
            catch (Exception)
            {
            }
            finally
            {
                if (xtReader != null) xtReader.Close();
                if (strReader != null) strReader.Close();
                if (memStream != null) memStream.Close();
            }

            return returnDataSet;
            
        }

        /// <summary>
        /// The first schema in the collection becomes the tree's parent node, which the caller then
        /// uses as the root namespace.
        /// </summary>
        private static InternalXmlSchemaInfo BuildSchemaInfo(ICollection xmlSchemaCollection)
        {
            string sTargetNamespace = null;
            InternalXmlSchemaInfo schemaInfo = new InternalXmlSchemaInfo();

            bool bFirstSchema = false;
            foreach (XmlSchema xmlSchema in xmlSchemaCollection)
            {
                // The root schema is the first in since we are taking advantage of the ReadXmlSchema's technque of using
                // the first schema in a set of schemas as the root node.
                // A schema without a target namespace (a plain DataSet's) is in the empty namespace.
                sTargetNamespace = xmlSchema.TargetNamespace == null ? string.Empty : xmlSchema.TargetNamespace;

                if (!bFirstSchema)
                {
                    schemaInfo.Tree.AddParentNode(sTargetNamespace);
                    bFirstSchema = true;
                }

               
                BuildSchemaInfoFromSchema(xmlSchema, sTargetNamespace, schemaInfo);
                
            }
            


            return schemaInfo;

        }
        

        
        private static void BuildSchemaInfoFromSchema(XmlSchema xmlSchema, string sTargetNamespace, InternalXmlSchemaInfo schemaInfo)
        {
            // Have to add the schema to a list. If not then the schema will have an undeclared namespace error" may occur
            MemoryStream memStream = new MemoryStream();
            ValidationEventHandler valEventHandler = new ValidationEventHandler(OnValidationEvent);
            // Copy the xml schema as it is, otherwise we will run into an error stating that multiple schemas cannot have the same compilation id
            xmlSchema.Write(memStream);
            memStream.Position = 0;
            XmlSchema compiledXmlSchema = XmlSchema.Read(memStream, valEventHandler);
            memStream.Position = 0;
            XmlSchema tempXmlSchema = XmlSchema.Read(memStream, valEventHandler);
            memStream.Close();

            // The element and type tables are only filled by compilation, so a separate copy is compiled
            compiledXmlSchema.Compile(valEventHandler, null);
            BuildSchemaInfoFromElements(compiledXmlSchema, sTargetNamespace, schemaInfo);
            BuildSchemaInfoFromSchemaTypes(compiledXmlSchema.SchemaTypes, sTargetNamespace, schemaInfo);

            schemaInfo.SchemaList.Add(tempXmlSchema);
           

        }

        // Add the elements and their element references to the schema tree, that is mapped to their namespaces
        private static void BuildSchemaInfoFromElements(XmlSchema xmlSchema, string sTargetNamespace, InternalXmlSchemaInfo schemaInfo)
        {
            XmlSchemaElement schemaElement = null;
            XmlSchemaObjectTable schemaElements = xmlSchema.Elements;

            foreach (DictionaryEntry kvPair in schemaElements)
            {
                // Handle all the xmlSchemaElements
                XmlQualifiedName key = (XmlQualifiedName)kvPair.Key;
                schemaElement = schemaElements[key] as XmlSchemaElement;

                if (schemaElement != null)
                {
                    AddElementToSchemaInfo(schemaElement, sTargetNamespace, schemaInfo);

                    XmlSchemaComplexType complexType = schemaElement.ElementType as XmlSchemaComplexType;
                    if (complexType != null)
                    {
                        BuildSchemaInfoFromComplexType(complexType, sTargetNamespace, schemaInfo);
                    }

                }

            }
        }

        private static void BuildSchemaInfoFromSchemaTypes(XmlSchemaObjectTable schemaTypesTable, string sTargetNamespace, InternalXmlSchemaInfo schemaInfo)
        {

            foreach (DictionaryEntry kvPair in schemaTypesTable)
            {
                XmlQualifiedName key = (XmlQualifiedName)kvPair.Key;
                XmlSchemaComplexType complexType = schemaTypesTable[key] as XmlSchemaComplexType;

                // Only handle complex types. We can ignore simple types since they will be in the seq element on the complexTypes that have the real data
                if (complexType != null)
                {
                    BuildSchemaInfoFromComplexType(complexType, sTargetNamespace, schemaInfo);
                }
            }
        }

        /// <summary>
        /// Only complex content restricted by a sequence contributes elements; choices and other
        /// shapes add nothing.
        /// </summary>
        private static void BuildSchemaInfoFromComplexType(XmlSchemaComplexType complexType, string sTargetNamespace, InternalXmlSchemaInfo schemaInfo)
        {
            XmlSchemaComplexContent complexContent = complexType.ContentModel as XmlSchemaComplexContent;
            if (complexContent == null)
            {
                // we will run into this if we hit the first couple of schema types
                // Simply return since we don't have to deal with these schema types.
                return;
            }


            XmlSchemaComplexContentRestriction schemaRestricton
                = complexContent.Content as XmlSchemaComplexContentRestriction;
            
            if ( schemaRestricton == null )
            {
                return;
            }
            
            XmlSchemaSequence xmlSchemaSequence = schemaRestricton.Particle as XmlSchemaSequence;

            if (xmlSchemaSequence == null)
            {
                return;
            }
            

            XmlSchemaElement schemaElement = null;
            // Add in all the elements in the sequence
            for (int i = 0; i < xmlSchemaSequence.Items.Count; i++)
            {
                schemaElement = xmlSchemaSequence.Items[i] as XmlSchemaElement;

                if (schemaElement != null)
                {
                    AddElementToSchemaInfo(schemaElement, sTargetNamespace, schemaInfo);
                }

            }



        }
        private static void AddElementToSchemaInfo(XmlSchemaElement xmlSchemaElement, string sTargetNamespace, InternalXmlSchemaInfo schemaInfo)
        {
            string sElementName = xmlSchemaElement.Name;
            XmlQualifiedName refName = xmlSchemaElement.RefName;
            XmlQualifiedName schemaTypeName = xmlSchemaElement.SchemaTypeName;

            // Check the ref name first since that should be what's being used. The schema type name will be
            // for inherited types and will not appear if there is no inherited type.
            if (refName.Name!=null && refName.Name.Length > 0)
            {
                AddSchemaInfo(sElementName, refName, sTargetNamespace, schemaInfo);
            }
            else
            {
                AddSchemaInfo(sElementName, schemaTypeName, sTargetNamespace, schemaInfo);
            }
        }


        // Adds the element and namespace information to the schema info
        private static void AddSchemaInfo(string sElementName, XmlQualifiedName xmlQualifiedName, string sTargetNamespace, InternalXmlSchemaInfo schemaInfo)
        {
            string sNameSpace = xmlQualifiedName.Namespace;

            // Set Defaults
            if (sNameSpace == null || sNameSpace.Length == 0) sNameSpace = sTargetNamespace;
            if (sElementName == null || sElementName.Length == 0) sElementName = xmlQualifiedName.Name;

            if ((sNameSpace != null && sNameSpace.Length > 0 && string.Compare(sNameSpace, DEFAULT_XML_SCHEMA_NAMESPACE, true) != 0))
            {
                if (sElementName != null && sElementName.Length > 0)
                {
                    // We only need to save the first element in the case there is more than one since the the mapping
                    // we use for matching elements to namespaces is a a top down mapping
                    if (!schemaInfo.NodeNameToXmlNamespaceMapping.ContainsKey(sElementName))
                    {
                        schemaInfo.NodeNameToXmlNamespaceMapping.Add(sElementName, sNameSpace);
                    }
                }

                // Records a link from the current schema's namespace to the foreign one, for
                // example a target namespace pointing to a referenced schema's namespace.
                if (string.Compare(sNameSpace, sTargetNamespace, true) != 0)
                {
                    schemaInfo.Tree.Add(sTargetNamespace, sNameSpace);
                }

            }
        }
        
    }
}
