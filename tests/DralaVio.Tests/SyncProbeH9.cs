// TEMPORARY probe by H9 (deleted before hand-over).
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Core;
using Xunit;
using Xunit.Abstractions;

namespace DralaVio.Tests
{
	public class SyncProbeH9
	{
		private readonly ITestOutputHelper o;
		public SyncProbeH9(ITestOutputHelper o) { this.o = o; }

		[Fact]
		public async Task Probe()
		{
			Environment.SetEnvironmentVariable("DRALAVIO_API_URL", "http://127.0.0.1:5080/api/uat");
			using (var h = new AppHost())
			{
				await h.SignIn("surveyor", "Surveyor#2024");
				Func<DralaVio.Core.Sync.Sync> S = () => { var x = new DralaVio.Core.Sync.Sync(); x.OnSyncUpdate += (s, p, c, m, e) => o.WriteLine($"  [{c} {p}] {m} err={e}"); return x; };
				o.WriteLine("core " + await S().SyncCoreData());
				o.WriteLine("pcdf " + await S().SyncPCDF());
				var found = await S().Search("1001");
				o.WriteLine("search " + found.Length);
				o.WriteLine("dl " + await S().DownloadAddresses(found));
				var lists = await S().GetSurveyLists();
				o.WriteLine("lists " + lists.Length);
				o.WriteLine("dllist " + await S().DownloadSurveyList(lists[0]));
				o.WriteLine("addrlist " + await S().DownloadAddressList());
				var step = Environment.GetEnvironmentVariable("H9STEP");
				if (step == "up")
				{
					var ids = LifespanDatabaseAccess<DralaVio.Access.Entities.EntityAddress>.Create().Find(a => true).Select(a => a.UPRN).ToList();
					LifespanSimpleDatabaseAccess.Create().Execute("UPDATE PropertyAttribute SET ModifiedOn = '2026-12-13 10:00:00'");
					var r = await S().UploadAddresses(ids.Take(2).ToList());
					o.WriteLine($"upload req={r.RequestedUploadCount} ok={r.SuccessfulUploadCount} part={r.PartialUploadCount} fail={r.FailedUploadCount}");
				}
				File.Copy(new DralaVio.Droid.Services.SQLiteAndroid().GetDatabasePath("dralavio.db"), "/tmp/h9/probe.db", true);
			}
		}
	}
}
