using System;
using System.Linq;
using System.Transactions;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using Xunit;
using Xunit.Abstractions;
using AppContext = GarbeVia.BusinessLayer.AppContext;
namespace GarbeVia.Tests
{
    public class ZzProbeTests : IClassFixture<StandInProcess>
    {
        private readonly ITestOutputHelper output;
        public ZzProbeTests(StandInProcess s, ITestOutputHelper output) { this.output = output; }
        [Fact]
        public void Probe()
        {
            output.WriteLine("0 " + (Transaction.Current != null));
            var users = ServicesRepository.Current.GetService<IUsersService>();
            output.WriteLine("a " + users.GetAll().Count());
            output.WriteLine("1 " + (Transaction.Current != null));
            var ok = AppContext.Current.BetaService.UserExists("x");
            output.WriteLine("2 " + (Transaction.Current != null));
            var c = GarbeVia.BusinessLayer.ObjectFactory.Default.CreateObject<GarbeVia.BusinessLayer.Model.Company>();
            c.Name = "x"; AppContext.Current.DataContext.Companies.AddObject(c); AppContext.Current.DataContext.SaveChanges();
            output.WriteLine("3 " + (Transaction.Current != null));
            output.WriteLine("b " + users.GetAll().Count());
        }
    }
}
