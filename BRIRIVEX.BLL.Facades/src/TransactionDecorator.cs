using System;
using System.Transactions;

// VELTAVIO.BLL.Facades compiles this same file with VELTAVIO defined.
#if VELTAVIO
namespace VELTAVIO.BLL.Facades
#else
namespace BRIRIVEX.BLL.Facades
#endif
{
    /// <summary>
    /// One transaction around the data calls made inside it: they are committed when Complete is
    /// called before Dispose, and rolled back otherwise.
    /// </summary>
    public class TransactionDecorator : IDisposable
    {
        private readonly TransactionScope scope = new TransactionScope();

        public void Complete()
        {
            this.scope.Complete();
        }

        public void Dispose()
        {
            this.scope.Dispose();
        }
    }
}
