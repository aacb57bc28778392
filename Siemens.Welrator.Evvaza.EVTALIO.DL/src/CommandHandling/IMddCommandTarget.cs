namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandHandling
{
    /// <summary>
    /// The command target that applies parameter changes of the device description to a config object.
    /// </summary>
    public interface IMddCommandTarget
    {
    }
}
