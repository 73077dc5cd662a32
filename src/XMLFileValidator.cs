using System;
using System.Collections.Generic;
using System.Linq;

//For validation of xml
using System.Xml;
using System.Xml.Schema; 
//for File IO
using System.IO;
//for the assembly to read schema from disk
using System.Reflection;


namespace XML_File_Validator
{
   public class XMLFileValidator
   {
      //store the validation messages
      List<ValidationErrorStruct> validationErrorList = new List<ValidationErrorStruct>();
      
      //define a public struct, we will use it to add validation messages
      public struct ValidationErrorStruct
      {
         public string LineNumber;
         public string LinePosition;
         public string Message;
      }

      /// <summary>
      /// Callers get the live list, so the errors they see include those from earlier calls on this
      /// instance.
      /// </summary>
      public List<ValidationErrorStruct> ValidationErrorList
      {
         get { return validationErrorList; }
      }

      //declare Validation function strings
      string xmlFileType = "";
      string xmlFilePath = ""; 
      
      private bool validXMLFile = true;

      public bool ValidateXMLFile(string xmlFileTypeIn, string xmlFilePathIn) 
      {
         //define the variables for file schema
         //and their target names spaces, that we read from the app settings file
         var FileSchemaName = "";
         var FileSchemaTargetNamespace = "";

         xmlFileType = xmlFileTypeIn;
         xmlFilePath = xmlFilePathIn;
         
         //xml validation
         XmlReader myXMLReader = null;
         XmlReaderSettings myXMLReaderSettings = new XmlReaderSettings();
         
         //handle the callback function and also set the flags for schema validation
         myXMLReaderSettings.ValidationEventHandler +=
            new ValidationEventHandler(ValidateXMLFileCallBack);
         myXMLReaderSettings.ValidationType =
            ValidationType.Schema;
         // Fragment conformance lets the reader accept input without a single document root
         // instead of failing before validation starts.
         myXMLReaderSettings.ConformanceLevel = ConformanceLevel.Fragment;
         myXMLReaderSettings.ValidationFlags |=
            XmlSchemaValidationFlags.ReportValidationWarnings;
         // Invalid XML characters raise an XmlException, which is recorded as an "XML Error".
         myXMLReaderSettings.CheckCharacters = true;
         myXMLReaderSettings.IgnoreComments = true;
         myXMLReaderSettings.IgnoreWhitespace = true;

         try 
         {
            //most likely the file will be valid at start, so we'll default to true
            //we'll setf it to false as errors are reported.
            validXMLFile = true;

            //set the schema file name and the targetnamespace in the settings
            //schema file path based on the file type in the xml file to be processed
            if (xmlFileType == "ProjectId.xml")
            {
               FileSchemaName = Settings.Default.ProjectIdSchemaName;
               FileSchemaTargetNamespace = Settings.Default.ProjectIdSchemaTargetNamspace;
            }
            else if (xmlFileType == "Manifest.xml")
            {
               FileSchemaName = Settings.Default.ManifestSchemaName;
               FileSchemaTargetNamespace = Settings.Default.ManifestSchemaTargetNamspace;
            }
            else if (xmlFileType == "Signatory.xml")
            {
               FileSchemaName = Settings.Default.SignatorySchemaName;
               FileSchemaTargetNamespace = Settings.Default.SignatorySchemaTargetNamspace;
            }
            else if (xmlFileType == "LandXML")
            {
               FileSchemaName = Settings.Default.LandXMLSchemaName;
               FileSchemaTargetNamespace = Settings.Default.LandXMLSchemaTargetNamespace;
            }

            //assembly embeded resource to read our schema as a resource stream
            //we'll use an internal xmlnamespace name table
            //to store our current instance namespace
            //which means the xml file will not need to define an exact xmlnamespace
            //in the root element.
            NameTable myNameTable = new NameTable();
            XmlNamespaceManager myXmlNamespaceManager =
               new XmlNamespaceManager(myNameTable);
            
            //setup an empty string namespace which we'll use to replace
            //the schema reference in the xml doc which should have 
            //no namespace at all. or in other words its covered in our
            //internal xml doc which we'll compare it with in the read.
            myXmlNamespaceManager.AddNamespace(
               "", FileSchemaTargetNamespace);
            XmlParserContext myXmlParserCxt =
               new XmlParserContext(null, myXmlNamespaceManager,
                  null, XmlSpace.None);

            //creating a reader
            Assembly myAssemblyToRead = Assembly.GetAssembly(this.GetType());
            // The resource name is "XML_File_Validator.Schemas." plus the schema file name, so a
            // schema must be embedded under exactly that name. An unknown file type leaves the
            // name empty, and the failure lands in the generic catch below.
            using (Stream myStreamFromAssembly =
               myAssemblyToRead.GetManifestResourceStream(
                  "XML_File_Validator.Schemas." + FileSchemaName))
            {
               using (XmlTextReader myXMLSchemaTextReader =
               new XmlTextReader(myStreamFromAssembly))
               {
                  // The schema is loaded under the same target namespace that the parser context
                  // maps to the empty prefix, and the two must match for elements to be validated.
                  myXMLReaderSettings.Schemas.Add(
                     FileSchemaTargetNamespace, myXMLSchemaTextReader);
               }
            }

            // The parser context maps the empty prefix to the chosen schema's target namespace, so
            // an instance whose root element declares no namespace is still validated against that
            // schema.
            myXMLReader =
               XmlReader.Create(
                  xmlFilePath, myXMLReaderSettings, myXmlParserCxt);
            // Reading to the end drives validation; the content itself is not used, and problems
            // come back through the callback or an exception.
            while (myXMLReader.Read())
            {
               //just cruising..
            }
         }
         catch (XmlException myXmlError)
         {
            AddValidationError(myXmlError.LineNumber.ToString(),
               myXmlError.LinePosition.ToString(),
               "XML Error: " + myXmlError.Message);
            validXMLFile = false;
         }
         catch (XmlSchemaException myXmlInvalid)
         {
            AddValidationError(myXmlInvalid.LineNumber.ToString(),
               myXmlInvalid.LinePosition.ToString(), "Schema Error: "
               + myXmlInvalid.Message);
            validXMLFile = false;
         }
         catch (Exception myGenericException)
         {
            // Exceptions without a position, such as a missing file or schema resource, are
            // recorded with "N/A" for line and position.
            AddValidationError("N/A", "N/A", "Generic Error: " + myGenericException.Message);
            validXMLFile = false;
         }
         finally 
         {
            // The reader is closed on every path so the input file is not left open after a parse
            // or schema failure.
            if (myXMLReader != null) 
            { 
               myXMLReader.Close(); 
               myXMLReader = null; 
            }
         }
         // The result is false if any callback fired or any exception was caught, even when the
         // reader finished the file.
         return validXMLFile;
      }

      /// <summary>
      /// Every validation event, warning or error, is recorded and marks the file invalid, because
      /// ReportValidationWarnings is set and warnings are not told apart here.
      /// </summary>
      private void ValidateXMLFileCallBack(object sender, ValidationEventArgs args)
      {
         //note that these exceptions are caught as warnings
         //so even if it says warning it may not be valid
         string line, pos, msg;
         
         //setup the data
         line = args.Exception.LineNumber.ToString();
         pos = args.Exception.LinePosition.ToString();
         msg = "Data Error: " + args.Exception.Message;

         //add the information to the list
         AddValidationError(line, pos, msg);

         //set our flag
         validXMLFile = false;
      }

      private void AddValidationError(string lineNumber, string linePosition, string message)
      {
         ValidationErrorStruct myValidationError = new ValidationErrorStruct();
         myValidationError.LineNumber = lineNumber;
         myValidationError.LinePosition = linePosition;
         myValidationError.Message = message;
         
         validationErrorList.Add(myValidationError);
      }
   }
}
