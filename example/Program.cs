/*
 * Validates the XML file at args[1] as file type args[0] and prints "Valid" or "Not valid", then
 * each recorded error with its line and position.
 */
using System;
using XML_File_Validator;

//usage: dotnet run --project example -- <file type> <path>
XMLFileValidator myValidator = new XMLFileValidator();
bool validXMLFile = myValidator.ValidateXMLFile(args[0], args[1]);

Console.WriteLine(validXMLFile ? "Valid" : "Not valid");
foreach (XMLFileValidator.ValidationErrorStruct myValidationError in myValidator.ValidationErrorList)
{
   Console.WriteLine("Line " + myValidationError.LineNumber + ", position "
      + myValidationError.LinePosition + ": " + myValidationError.Message);
}
// The exit code is 0 when the file is valid and 1 otherwise.
return validXMLFile ? 0 : 1;
