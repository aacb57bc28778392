/*
 * Parses one XML file and reports the entries that the list tag selects to a collector.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces
{
    internal interface IFwXmlFileParser
    {
        void Parse(string filePath, string listTag, IFwDataCollector dataCollector);
    }
}
