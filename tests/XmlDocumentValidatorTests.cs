/*
 * Checks XmlDocumentValidator against a small inline schema: a matching document, one that carries
 * an XML declaration naming another encoding, and a broken one whose failure state must clear on
 * the next successful call.
 */
using System.IO;
using System.Xml;
using Telerik.RadUploadUtils;
using Xunit;

public class XmlDocumentValidatorTests
{
	/// <summary>
	/// The schema requires one or more int qty elements followed by a city whose only allowed value
	/// is Zürich.
	/// </summary>
	const string Xsd = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='order'><xs:complexType><xs:sequence>"
		+ "<xs:element name='qty' type='xs:int' maxOccurs='unbounded'/><xs:element name='city'><xs:simpleType><xs:restriction base='xs:string'>"
		+ "<xs:enumeration value='Zürich'/></xs:restriction></xs:simpleType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>";

	/// <summary>
	/// A new schema reader is created on every call so each validation reads the schema from its
	/// start.
	/// </summary>
	static bool Validate(XmlDocumentValidator validator, string xml)
	{
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(xml);
		return validator.ValidateDocument(xmlDoc, new XmlTextReader(new StringReader(Xsd)));
	}

	[Fact]
	public void MatchingDocumentIsValid()
	{
		XmlDocumentValidator validator = new XmlDocumentValidator();
		Assert.True(Validate(validator, "<order><qty>3</qty><qty>4</qty><city>Zürich</city></order>"));
		Assert.True(Validate(validator, "<?xml version='1.0' encoding='iso-8859-1'?><order><qty>3</qty><city>Zürich</city></order>"));
		Assert.Equal(string.Empty, validator.LastValidationMessage);
	}

	[Fact]
	public void BrokenDocumentReportsErrorUntilNextCall()
	{
		XmlDocumentValidator validator = new XmlDocumentValidator();
		Assert.False(Validate(validator, "<order><qty>x</qty><city>Zürich</city></order>"));
		Assert.True(validator.LastValidationFailed);
		Assert.Contains("'qty'", validator.LastValidationMessage);
		// A valid document on the same instance must clear the earlier failure.
		Assert.True(Validate(validator, "<order><qty>3</qty><city>Zürich</city></order>"));
		Assert.False(validator.LastValidationFailed);
	}
}
