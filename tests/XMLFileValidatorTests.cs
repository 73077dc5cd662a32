/*
 * xUnit tests that write XML text to temporary files and run XMLFileValidator over them. They
 * check the returned flag and the recorded errors. Errors come in three message prefixes: "Data
 * Error" for schema breaches, "XML Error" for malformed markup, and "Generic Error" for an unknown
 * type or an unreadable file. Generic errors carry "N/A" as their line and position.
 */
using System.IO;
using Xunit;

namespace XML_File_Validator.Tests
{
   public class XMLFileValidatorTests
   {
      //writes the xml to a file in a temporary folder and returns its path
      static string WriteXMLFile(string xml)
      {
         // Each call makes a new temporary subdirectory, so every test file gets its own path even
         // though all are named test.xml.
         string xmlFilePath = Path.Combine(Directory.CreateTempSubdirectory().FullName, "test.xml");
         File.WriteAllText(xmlFilePath, xml);
         return xmlFilePath;
      }

      static (bool, XMLFileValidator.ValidationErrorStruct[]) Validate(string xmlFileType, string xml)
      {
         XMLFileValidator myValidator = new XMLFileValidator();
         bool validXMLFile = myValidator.ValidateXMLFile(xmlFileType, WriteXMLFile(xml));
         // ToArray copies the list so the caller gets the errors as they stood after this one
         // validation.
         return (validXMLFile, myValidator.ValidationErrorList.ToArray());
      }

      [Theory]
      [InlineData("ProjectId.xml", "ProjectId")]
      [InlineData("Manifest.xml", "Manifest")]
      [InlineData("Signatory.xml", "Signatory")]
      [InlineData("LandXML", "LandXML date=\"2024-05-01\" time=\"12:30:00\" version=\"1.2\"")]
      public void EachFileTypeAcceptsItsRootAndRefusesAnother(string xmlFileType, string root)
      {
         // The closing tag needs only the element name, so "LandXML date=... version=..." becomes
         // "LandXML".
         string rootName = root.Split(' ')[0];
         var (valid, errors) = Validate(xmlFileType,
            "<?xml version=\"1.0\"?>\n<" + root + " extra=\"1\">\n  <Any>text<Child/></Any>\n</" + rootName + ">\n");
         Assert.True(valid);
         Assert.Empty(errors);

         (valid, errors) = Validate(xmlFileType, "<?xml version=\"1.0\"?>\n<Other>\n  <Any/>\n</Other>\n");
         Assert.False(valid);
         var error = Assert.Single(errors);
         Assert.Equal("2", error.LineNumber);
         Assert.StartsWith("Data Error: ", error.Message);
         // Only the tail of the name is matched, so any prefix written before "Other" in the
         // message does not affect the check.
         Assert.Contains(":Other' element is not declared", error.Message);
      }

      [Fact]
      public void LandXMLRefusesABadDateAndAMissingRequiredAttribute()
      {
         var (valid, errors) = Validate("LandXML",
            "<?xml version=\"1.0\"?>\n<LandXML date=\"yesterday\" time=\"12:30:00\">\n</LandXML>\n");
         Assert.False(valid);
         // Both schema breaches on the root are reported, the bad date first and the missing
         // version second.
         Assert.Equal(2, errors.Length);
         Assert.All(errors, error => Assert.Equal("2", error.LineNumber));
         Assert.Contains("'date' attribute is invalid", errors[0].Message);
         Assert.Contains("required attribute 'version' is missing", errors[1].Message);
      }

      [Fact]
      public void MalformedXMLGivesAnXMLErrorWithItsPosition()
      {
         var (valid, errors) = Validate("Manifest.xml",
            "<?xml version=\"1.0\"?>\n<Manifest>\n  <Item></Itme>\n</Manifest>\n");
         Assert.False(valid);
         var error = Assert.Single(errors);
         Assert.Equal("3", error.LineNumber);
         // In "  <Item></Itme>", the two spaces, "<Item>" and "</" fill positions 1 to 10, so
         // position 11 is the start of the mismatched name "Itme".
         Assert.Equal("11", error.LinePosition);
         Assert.StartsWith("XML Error: ", error.Message);
      }

      [Fact]
      public void AnUnknownFileTypeAndAMissingFileGiveAGenericError()
      {
         XMLFileValidator myValidator = new XMLFileValidator();
         string xmlFilePath = WriteXMLFile("<?xml version=\"1.0\"?>\n<ProjectId/>\n");
         Assert.False(myValidator.ValidateXMLFile("Unknown.xml", xmlFilePath));
         Assert.False(myValidator.ValidateXMLFile("ProjectId.xml", xmlFilePath + ".missing"));
         // One validator instance is reused, so the errors from both calls pile up in the same
         // list.
         Assert.Equal(2, myValidator.ValidationErrorList.Count);
         Assert.All(myValidator.ValidationErrorList, error =>
         {
            Assert.Equal("N/A", error.LineNumber);
            Assert.Equal("N/A", error.LinePosition);
            Assert.StartsWith("Generic Error: ", error.Message);
         });
         // Index 1 holds the second call's error, whose message names the missing path.
         Assert.Contains("test.xml.missing", myValidator.ValidationErrorList[1].Message);
      }
   }
}
