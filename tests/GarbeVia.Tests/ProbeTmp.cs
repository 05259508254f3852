using System; using System.Configuration; using System.Data.Common; using Xunit;
namespace GarbeVia.Tests { public class ProbeTmp {
  static void P(string s) { Console.Error.WriteLine("PROBE " + s + " " + ConfigurationManager.ConnectionStrings.Count); }
  [Fact] public void Probe() {
    P("start");
    var f = DbProviderFactories.GetFactory("System.Data.SQLite"); P("factory");
    var c = f.CreateConnection(); P("createconn");
    c.ConnectionString = "Data Source=/tmp/w3/probe/pp.db"; c.Open(); P("open");
    var cmd = c.CreateCommand(); cmd.CommandText = "select 1"; cmd.ExecuteScalar(); P("exec");
    c.Close(); P("close");
    var f2 = DbProviderFactories.GetFactory("System.Data.SQLite.EF6"); P("factory ef6");
    var ps = System.Data.Entity.Core.Common.DbProviderServices.GetProviderServices(f2.CreateConnection()); P("services");
  } } }
