using System;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;
using Xunit;

namespace DralaVio.Tests
{
	// The RdSAP 9.94 energy assessment (jobs J30-J36).
	public class EnergyTests
	{
		[Fact]
		public void EPCPhotograph_IsKeptOnceAsTheAddressesEnergyAttachment()
		{
			Head.Program.Start();
			string strUPRN = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
			LifespanDatabaseAccess<EntityAddress>.Create().Insert(new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street", Postcode = "CF10 1AA" });
			var objModule = new RdSAP_994(new Address(strUPRN));

			EntityAttachment objPhoto = null;
			objModule.LoadDataAttachment(ref objPhoto, "EPC - Front Elevation");
			Assert.Equal(0, objPhoto.AttachmentId);
			objPhoto.FileName = "front.jpg";
			objModule.SetDataAttachment(objPhoto);
			objModule.SaveDataAttachment();
			objModule.SaveDataAttachment();

			EntityAttachment objSaved = Assert.Single(objModule.FindDataAttachment());
			Assert.Equal("Energy", objSaved.AttachmentType);
			EntityAttachment objLoaded = null;
			new RdSAP_994(new Address(strUPRN)).LoadDataAttachment(ref objLoaded, "EPC - Front Elevation");
			Assert.Equal(objSaved.AttachmentId, objLoaded.AttachmentId);
			Assert.Equal("front.jpg", objLoaded.FileName);
		}
	}
}
