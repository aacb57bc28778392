// Stand-in for the host framework: tells whether a transaction is running on the project.
namespace Siemens.Automation.CommonServices.Transactions
{
    public interface ITransactionManager
    {
        bool IsTransactionActive { get; }
    }
}
