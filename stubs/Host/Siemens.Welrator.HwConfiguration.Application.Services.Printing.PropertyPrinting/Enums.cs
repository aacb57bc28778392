// Stand-in for the host framework: small enums of the property printing.
namespace Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting
{
    public enum PrintingSectionStyle { Standard = 0, UnifiedStyleWithColoredProperties = 2 }
}
