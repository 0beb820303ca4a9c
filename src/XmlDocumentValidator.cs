/*
 * Checks an in-memory XML document against one XSD schema by re-reading its serialized text
 * through a validating reader, storing validation messages in a shared field that the two
 * properties then expose.
 */
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace Telerik.RadUploadUtils
{
	internal class XmlDocumentValidator
	{
		protected string validationMessage = string.Empty;
		
		internal XmlDocumentValidator()
		{
		}

		internal bool ValidateDocument(XmlDocument xmlDoc, XmlTextReader xsdDoc)
		{	
			ClearValidationResult();

			XmlSchemaCollection xscDoc = new XmlSchemaCollection();

			xscDoc.Add("",xsdDoc);

			XmlTextReader strReader = new XmlTextReader(new StringReader(xmlDoc.OuterXml));

			XmlValidatingReader valReader = new XmlValidatingReader(strReader);

			valReader.Schemas.Add(xscDoc);
			valReader.ValidationEventHandler += new ValidationEventHandler(ValidationErrorHandler);
			
			// Reading to the end is what drives validation, and schema problems are reported to
			// the handler as they are met.
			while (valReader.Read())
			{
			}

			valReader.Close();

			return !LastValidationFailed;
		}

		public string LastValidationMessage
		{
			get
			{
				return validationMessage;
			}	
		}

		public bool LastValidationFailed
		{
			get
			{
				return validationMessage != string.Empty;
			}
		}

		private void ValidationErrorHandler(object sender, ValidationEventArgs args)
		{
			// Each call overwrites the field, so after several errors only the last message is
			// kept.
			validationMessage = args.Message;
		}

		private void ClearValidationResult()
		{
			validationMessage = string.Empty;
		}
	}
}
