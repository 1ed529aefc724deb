/*
 * Checks two data rules of the Core modules against the local database. One is an attachment's
 * save, reload, type filter and delete; the other is the single active PAS version row kept per
 * property. Each test inserts a fresh address with a unique UPRN and wraps its Id in the Address
 * that the modules take.
 */
using System;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;
using Xunit;

namespace DralaVio.Tests
{
	// The rules of DralaVio.Core that the jobs rest on.
	public class CoreTests
	{
		private static Address NewAddress()
		{
			Head.Program.Start();
			string strUPRN = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
			var objEntity = new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street", Postcode = "CF10 1AA" };
			// Insert fills objEntity.Id, which the Address below is built from.
			LifespanDatabaseAccess<EntityAddress>.Create().Insert(objEntity);
			return new Address(objEntity.Id);
		}

		// Rule: a property photo is saved, found by its attachment type and deleted.
		[Fact]
		public void Attachment_SavesFindsAndDeletesAPropertyPhoto()
		{
			Address objAddress = NewAddress();
			var objModule = new Attachment(objAddress);

			// The fields are set on the entity that InitData returns, so SaveData stores that same
			// object.
			EntityAttachment objData = objModule.InitData();
			objData.FileName = "front.jpg";
			objData.AttachmentType = "FRA";
			objModule.SaveData();
			Assert.True(objModule.AttachmentId > 0);

			// A second module given only the Id makes LoadData read from the database, not from
			// the first module's memory.
			var objReloaded = new Attachment(objAddress) { AttachmentId = objModule.AttachmentId };
			EntityAttachment objLoaded = null;
			Assert.True(objReloaded.LoadData(ref objLoaded));
			Assert.Equal("front.jpg", objLoaded.FileName);
			Assert.NotNull(objLoaded.ModifiedOn);

			// FindAttachments filters by the static General.AttachmentType, so the "FRA" photo is
			// found only while the FRA type is selected.
			General.AttachmentType = General.strAttachmentType_FRA;
			Assert.Single(objReloaded.FindAttachments());
			General.AttachmentType = General.strAttachmentType_Energy;
			Assert.Empty(objReloaded.FindAttachments());

			objReloaded.DeleteData();
			Assert.False(new Attachment(objAddress) { AttachmentId = objModule.AttachmentId }.LoadData(ref objLoaded));
		}

		// Rule: a property keeps one active PAS version row, however often it changes.
		[Fact]
		public void Fire_KeepsOneActiveAssessmentVersionRowPerProperty()
		{
			Address objAddress = NewAddress();
			var objFire = new Fire(objAddress, ModuleEnum.Fire);
			// A property with no EntityFra row reads as version 0.
			Assert.Equal(0, Fire.GetActiveAssessmentVersion(objAddress.Id));

			objFire.UpdatePASVersion(objAddress.Id, FireConstants.PAS79_1);
			objFire.UpdatePASVersion(objAddress.Id, FireConstants.PAS79_2_V2);

			Assert.Equal(5, Fire.GetActiveAssessmentVersion(objAddress.Id));
			// After two updates there is still one EntityFra row, so UpdatePASVersion changes the
			// row rather than adding another.
			Assert.Single(LifespanDatabaseAccess<EntityFra>.Create().Find(f => f.PropertyId == objAddress.Id));
			Assert.True(objFire.IsFRAModified());
		}
	}
}
