/*
 * Tests the data access layer and the REST client against working endpoints. The first test uses
 * the local database through the entity access, raw SQL and a shared connection's transaction. The
 * second runs a one-request TCP listener on a free loopback port, which answers as an HTTP server
 * with a 404. Each test makes its own keys or port, so reruns and other tests cannot collide with
 * it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using Xunit;

namespace DralaVio.Tests
{
	// The database access and the HTTP client of DralaVio.Access.
	public class AccessTests
	{
		// Rule: entities are stored, read, changed and deleted, and a rolled-back transaction leaves nothing.
		[Fact]
		public void DatabaseAccess_RoundTripsAnEntityAndRollsBackAnUncommittedTransaction()
		{
			Head.Program.Start();
			// The UPRN is "T" plus the first ten hex digits of a new GUID, eleven characters in
			// all, so the Find and Exists calls below match only this run's rows.
			string strUPRN = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
			string strRolledBack = strUPRN + "R";
			var objAccess = LifespanDatabaseAccess<EntityAddress>.Create();

			objAccess.Insert(new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street" });
			// Single fails if the insert left no row or more than one row with this UPRN, and the
			// row it returns carries the Id used below.
			EntityAddress objAddress = objAccess.Find(a => a.UPRN == strUPRN).Single();
			objAddress.Postcode = "CF10 1AA";
			objAccess.Update(objAddress);
			Assert.Equal("CF10 1AA", objAccess.Get(objAddress.Id).Postcode);
			// The "?" placeholder is bound to the Id argument, so this reads the same row through
			// plain SQL rather than through the entity mapping.
			Assert.Equal(strUPRN, LifespanSimpleDatabaseAccess.Create().ReadValue("SELECT UPRN FROM Address WHERE Id = ?", objAddress.Id));

			using (var objConnection = LifespanSharedConnection.Create())
			{
				objConnection.TransactionBegin();
				LifespanDatabaseAccess<EntityAddress>.Create(objConnection).Insert(new EntityAddress { UPRN = strRolledBack });
				// The uncommitted row must already be visible to objAccess, which was created
				// without the shared connection, so both have to read through the one open
				// connection.
				Assert.True(objAccess.Exists(a => a.UPRN == strRolledBack));
				objConnection.TransactionRollback();
			}
			Assert.False(objAccess.Exists(a => a.UPRN == strRolledBack));

			objAccess.Delete(objAddress);
			// Get on a deleted Id is expected to return null rather than throw.
			Assert.Null(objAccess.Get(objAddress.Id));
		}

		// Rule (error path): a refused request raises its status and the service's error.
		[Fact]
		public async Task RestService_RaisesTheStatusAndTheServicesErrorOnA404()
		{
			// Port 0 makes the OS pick a free port, which is read back from LocalEndpoint.
			var objListener = new TcpListener(IPAddress.Loopback, 0);
			objListener.Start();
			int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
			string strRequest = null;
			Task objServer = Task.Run(async () =>
			{
				using (TcpClient objClient = await objListener.AcceptTcpClientAsync())
				using (NetworkStream objStream = objClient.GetStream())
				{
					var aBuffer = new byte[8192];
					// One read of up to 8192 bytes is taken as the whole request line and headers.
					strRequest = Encoding.ASCII.GetString(aBuffer, 0, await objStream.ReadAsync(aBuffer, 0, aBuffer.Length));
					string strBody = "{\"Code\":3100,\"Message\":\"Property attribute not found.\"}";
					// Content-Length counts characters, which equals the byte count here only
					// because the body is ASCII.
					byte[] aResponse = Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Type: application/json\r\nContent-Length: " + strBody.Length + "\r\nConnection: close\r\n\r\n" + strBody);
					await objStream.WriteAsync(aResponse, 0, aResponse.Length);
				}
			});

			var objService = new RestService("surveyor", "5f4dcc3b5aa765d61d8327deb882cf99");
			var objException = await Assert.ThrowsAsync<RestServiceException>(() =>
				objService.Get<EntityAddress>(RestService.Url("http://127.0.0.1:" + intPort + "/api/uat", "v1/lh", "properties", RestService.Encode("A 1"), "?t=x")));
			// Awaiting the server before the asserts ensures strRequest, which is set on the
			// server's task, has been written.
			await objServer;
			objListener.Stop();

			// Url joins its parts with "/" but appends the query part as it is, and Encode turns
			// "A 1" into "A+1".
			Assert.StartsWith("GET /api/uat/v1/lh/properties/A+1?t=x ", strRequest);
			Assert.Contains("Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("surveyor:5f4dcc3b5aa765d61d8327deb882cf99")), strRequest);
			Assert.Equal(HttpStatusCode.NotFound, objException.StatusCode);
			Assert.True(objException.HasError);
			Assert.Equal(3100, objException.Error.Code);
			Assert.Equal("Property attribute not found.", objException.Error.Message);
			// The service keeps the last error body, and it can be read again as a BasicError
			// after the exception.
			Assert.Equal(3100, objService.GetErrorResponse<BasicError>().Code);
		}
	}
}
