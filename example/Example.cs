/*
 * Validates the XML file named by the first argument against the schema file named by the second,
 * then prints the result.
 */
#:project ../src
using System;
using System.Xml;
using Telerik.RadUploadUtils;

XmlDocument xmlDoc = new XmlDocument();
xmlDoc.Load(args[0]);
XmlDocumentValidator validator = new XmlDocumentValidator();
Console.WriteLine(validator.ValidateDocument(xmlDoc, new XmlTextReader(args[1])) ? "valid" : "invalid: " + validator.LastValidationMessage);
