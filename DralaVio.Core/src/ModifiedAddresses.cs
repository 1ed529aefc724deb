/*
 * Collects the addresses whose own record or any module's records were modified or never
 * downloaded. FindChanges runs one SQL query that left-joins each address to its module tables and
 * to per-property count subqueries, and keeps only rows with at least one pending change, ordered
 * by UPRN. Each row is read into a RowModifiedResult, whose property names match the query's
 * column aliases. The loop then re-tests each module's columns, builds a ModifiedAddress with a
 * one-line address and the logged-in user's company, and tags it with every module that qualifies.
 * HasChanges reports whether any address was collected.
 */
using DralaVio.Access;
using DralaVio.Core.Modules;
using System;
using System.Collections.Generic;
using System.Text;

namespace DralaVio.Core
{
    public class ModifiedAddresses
    {
        /// <summary>
        /// Private, so instances come only from FindChanges; the list starts empty, so HasChanges
        /// stays false until a row is added.
        /// </summary>
        private ModifiedAddresses()
        {
            Addresses = new List<ModifiedAddress>();
        }

        /// <summary>
        /// One row of the FindChanges query. The properties are nullable because columns from left
        /// joins that found no match are NULL.
        /// </summary>
        public class RowModifiedResult
        {
            public string UPRN { get; set; }

            public string Address1 { get; set; }

            public string Address2 { get; set; }

            public string Address3 { get; set; }

            public string Address4 { get; set; }

            public string Postcode { get; set; }

            /// <summary>
            /// The address's own timestamps: the address counts as changed when DownloadedOn is
            /// null or ModifiedOn is set.
            /// </summary>
            public DateTime? ModifiedOn { get; set; }

            public DateTime? DownloadedOn { get; set; }

            /// <summary>
            /// HasWHQS, HasDecentHome and HasHHSRS hold the joined table's PropertyId rather than a
            /// flag, so a non-null positive value means the address has a row there.
            /// </summary>
            public int? HasWHQS { get; set; }

            public DateTime? WHQSModified { get; set; }

            public DateTime? WHQSDownloaded { get; set; }

            public int? HasDecentHome { get; set; }

            public DateTime? DecentHomeModified { get; set; }

            public DateTime? DecentHomeDownloaded { get; set; }

            public int? HasHHSRS { get; set; }

            public DateTime? HHSRSModified { get; set; }

            public DateTime? HHSRSDownloaded { get; set; }

            /// <summary>
            /// The attribute, attachment and asbestos fields are per-property counts, not dates:
            /// Has* is the number of rows, *Modified the rows with ModifiedOn set and *Downloaded
            /// the rows with DownloadedOn set, because SQL COUNT on a column skips NULLs.
            /// </summary>
            public int? HasPropertyAttribute { get; set; }
            public int? PropertyAttributeModified { get; set; }

            public int? PropertyAttributeDownloaded { get; set; }

            public int? HasAttachments { get; set; }

            public int? AttachmentsModified { get; set; }

            public int? AttachmentsDownloaded { get; set; }

            public int? HasAsbestos { get; set; }

            public int? AsbestosModified { get; set; }

            public int? AsbestosDownloaded { get; set; }

            /// <summary>
            /// HasRdSAP holds the matched PropertyCode. RdSAPIsUpdated is 1 only when all three
            /// joined RdSAP part tables have ModifiedOn set for that code, otherwise 0. The 994
            /// fields repeat this for the second group of tables.
            /// </summary>
            public int? HasRdSAP { get; set; }

            public int? RdSAPIsUpdated { get; set; }

            public DateTime? RdSAPDownloaded { get; set; }

            public int? HasRdSAP994 { get; set; }

            public int? RdSAPIsUpdated994 { get; set; }

            public DateTime? RdSAPDownloaded994 { get; set; }

            /// <summary>
            /// From the MPS_DT subqueries: each Has* field is the PropertyId and each *Modified
            /// field counts rows with ModifiedOn set. Component rows reach a property through their
            /// attribute's DataAttributeId.
            /// </summary>
            public int? HasMSAttribute { get; set; }
            public int? MSAttributeModified { get; set; }

            public int? HasMSAttachment { get; set; }
            public int? MSAttachmentModified { get; set; }

            public int? HasMSComponent { get; set; }
            public int? MSComponentModified { get; set; }

            /// <summary>
            /// That subquery groups over every Address row, so HasFRA is set for any address. Each
            /// Modified* count is nonzero exactly when its table has a row that is modified or
            /// never downloaded.
            /// </summary>
            public int? HasFRA { get; set; }

            public int? ModifiedFRAAnswers { get; set; }

            public int? ModifiedFRAComments { get; set; }

            public int? ModifiedFRAPhotos { get; set; }

            public int? ModifiedFRA { get; set; }

            public int? ModifiedAction { get; set; }


            /// <summary>
            /// Address1 is always written first, Address2 to Address4 only when not blank, and the
            /// postcode always follows ", ". For example, "1 High St", "", "Town", null and "AB1
            /// 2CD" give "1 High St, Town, AB1 2CD". A null or empty postcode still leaves the
            /// trailing separator.
            /// </summary>
            public string ToSingleLineAddress()
            {
                StringBuilder address = new StringBuilder();
                address.Append(Address1);
                if (!string.IsNullOrWhiteSpace(Address2))
                {
                    address.Append(", ");
                    address.Append(Address2);
                }
                if (!string.IsNullOrWhiteSpace(Address3))
                {
                    address.Append(", ");
                    address.Append(Address3);
                }
                if (!string.IsNullOrWhiteSpace(Address4))
                {
                    address.Append(", ");
                    address.Append(Address4);
                }
                address.Append(", ");
                address.Append(Postcode);
                return address.ToString();
            }
        }


        /// <summary>
        /// Filtering happens twice. The SQL WHERE drops addresses with nothing pending, and the
        /// loop decides which modules to tag. The result is built fresh on each call and reads the
        /// logged-in user's company for every address.
        /// </summary>
        public static ModifiedAddresses FindChanges()
        {
            ModifiedAddresses result = new ModifiedAddresses();
            // Each triple OR on a date pair reduces to "ModifiedOn is not null or DownloadedOn is
            // null", which matches the C# tests below. In the FRA subquery, five left joins
            // multiply rows, so each count is a product of match counts. It is still zero exactly
            // when its table has no qualifying row, and only the > 0 tests read it.
            var results = LifespanSimpleDatabaseAccess.Create().ReadIntoList<RowModifiedResult>(
    @"
        SELECT P.UPRN, P.Address1, P.Address2, P.Address3, P.Address4, P.Postcode, 
        P.ModifiedOn, P.DownloadedOn, 
        W.PropertyId AS HasWHQS, W.ModifiedOn AS WHQSModified, W.DownloadedOn AS WHQSDownloaded,
        DH.PropertyId AS HasDecentHome, DH.ModifiedOn AS DecentHomeModified, DH.DownloadedOn AS DecentHomeDownloaded,
        HH.PropertyId AS HasHHSRS, HH.ModifiedOn AS HHSRSModified, HH.DownloadedOn AS HHSRSDownloaded,
        PA.TotalPA AS HasPropertyAttribute, PA.Modified AS PropertyAttributeModified, PA.Downloaded AS PropertyAttributeDownloaded, 
        A.TotalAttachments AS HasAttachments, A.Modified AS AttachmentsModified, A.Downloaded AS AttachmentsDownloaded,
        ASB.TotalAsbestos AS HasAsbestos, ASB.Modified AS AsbestosModified, ASB.Downloaded AS AsbestosDownloaded,
        R.PropertyCode As HasRdSAP, R.Updated AS RdSAPIsUpdated, R.DownloadedOn AS RdSAPDownloaded,
        R994.PropertyCode As HasRdSAP994, R994.Updated AS RdSAPIsUpdated994, R994.DownloadedOn AS RdSAPDownloaded994,
        MSAttribute.PropertyId AS HasMSAttribute,MSAttribute.Modified as MSAttributeModified,
		MSAttachment.PropertyId as HasMSAttachment,MSAttachment.Modified as MSAttachmentModified,
		MSComponent.PropertyId as HasMSComponent,MSComponent.Modified as MSComponentModified,
        FRA.PropertyId AS HasFRA, FRA.ModifiedAnswers AS ModifiedFRAAnswers, FRA.ModifiedComments  AS ModifiedFRAComments, FRA.ModifiedPhotos  AS ModifiedFRAPhotos, FRA.ModifiedFRA AS ModifiedFRA, FRA.ModifiedAction AS ModifiedAction 
    FROM Address P
    LEFT JOIN WHQS W ON W.PropertyId = P.Id
    LEFT JOIN DecentHomes DH ON DH.PropertyId = P.Id
    LEFT JOIN HHSRS HH ON HH.PropertyId = P.Id
    LEFT JOIN 
    (
        SELECT A.PropertyId, COUNT(A.ModifiedOn) AS Modified, COUNT(A.DownloadedOn) AS Downloaded, COUNT(A.PropertyId) As TotalAttachments
            FROM Attachment A
            GROUP BY A.PropertyId
    ) A ON A.PropertyId = P.Id
    LEFT JOIN 
    (
        SELECT A.PropertyId, COUNT(A.ModifiedOn) AS Modified, COUNT(A.DownloadedOn) AS Downloaded, COUNT(A.PropertyId) As TotalPA
            FROM PropertyAttribute A
            GROUP BY A.PropertyId
    ) PA ON PA.PropertyId = P.Id
    LEFT JOIN
    (
        SELECT D1.PropertyCode, D1.DownloadedOn,
            CASE WHEN D3.ModifiedOn IS NOT NULL AND D2.ModifiedOn IS NOT NULL AND D1.ModifiedOn IS NOT NULL THEN 1 ELSE 0 END AS Updated
            FROM P_Data_RdSAP_992_1 D1
            INNER JOIN P_Data_RdSAP_992_2 D2 ON D1.PropertyCode = D2.PropertyCode
            INNER JOIN P_Data_RdSAP_992_3 D3 ON D1.PropertyCode = D3.PropertyCode
    ) R ON R.PropertyCode = P.Id
    LEFT JOIN 
    (
        SELECT D1.PropertyCode, D1.DownloadedOn,
            CASE WHEN D3.ModifiedOn IS NOT NULL AND D2.ModifiedOn IS NOT NULL AND D1.ModifiedOn IS NOT NULL THEN 1 ELSE 0 END AS Updated
            FROM P_Data_RdSAP_994_1 D1
            INNER JOIN P_Data_RdSAP_994_2 D2 ON D1.PropertyCode = D2.PropertyCode
            INNER JOIN P_Data_RdSAP_994_3 D3 ON D1.PropertyCode = D3.PropertyCode
    ) R994 ON R994.PropertyCode = P.Id
    LEFT JOIN 
    (
        SELECT A.PropertyId, COUNT(A.ModifiedOn) AS Modified, COUNT(A.DownloadedOn) AS Downloaded, COUNT(A.PropertyId) As TotalAsbestos
            FROM Asbestos A
            GROUP BY A.PropertyId
    ) ASB ON ASB.PropertyId = P.Id
   
    LEFT JOIN 
	(
	SELECT attribute.PropertyId, count(attribute.ModifiedOn) As Modified ,count(attribute.DownloadedOn) as DAttrDownloaded,Count(attribute.PropertyId) as DAtrrTotalMobile
		
		FROM MPS_DT_Attribute attribute
		Group by attribute.PropertyId
	) as MSAttribute ON MSAttribute.PropertyId=P.Id
	
    LEFT JOIN(
			SELECT attachment.PropertyId, count(attachment.ModifiedOn) As Modified ,count(attachment.DownloadedOn) as Downloaded,Count(attachment.PropertyId) as TotalMobileDataAttachment
			FROM MPS_DT_Attachment attachment
			Group by attachment.PropertyId
	)MSAttachment on MSAttachment.PropertyId=P.Id
	
    LEFT JOIN(
			SELECT attribute.PropertyId,count(component.ModifiedOn) As Modified ,count(component.DownloadedOn) as ComponentDownloaded,Count(component.DataAttributeId) as TotalMobileDataComponent
			FROM MPS_DT_Component component
			INNER JOIN MPS_DT_Attribute attribute ON component.DataAttributeId=attribute.DataAttributeId
			Group by attribute.PropertyId
	)MSComponent on MSComponent.PropertyId=P.Id
    LEFT JOIN
    (
		SELECT Address.Id AS PropertyId, COUNT(A.PropertyId) AS ModifiedAnswers, COUNT(C.PropertyId) AS ModifiedComments, COUNT(P.PropertyId) AS ModifiedPhotos, COUNT(F.PropertyId) AS ModifiedFRA,
            COUNT(FA.PropertyId) AS ModifiedAction 
			FROM Address
			LEFT JOIN FRAAnswer   A ON A.PropertyId = Address.Id AND (    ( A.DownloadedOn IS NULL     AND  A.ModifiedOn IS NOT NULL)
                                                                       OR ( A.DownloadedOn IS NOT NULL AND  A.ModifiedOn IS NOT NULL)
                                                                       OR ( A.DownloadedOn IS NULL     AND  A.ModifiedOn IS NULL)
                                                                     )
			LEFT JOIN FRAComments C ON C.PropertyId = Address.Id AND (    ( C.DownloadedOn IS NULL     AND  C.ModifiedOn IS NOT NULL)
                                                                       OR ( C.DownloadedOn IS NOT NULL AND  C.ModifiedOn IS NOT NULL)
                                                                       OR ( C.DownloadedOn IS NULL     AND  C.ModifiedOn IS NULL)
                                                                     )
			LEFT JOIN FRAPhotos   P ON P.PropertyId = Address.Id AND (    ( P.DownloadedOn IS NULL     AND  P.ModifiedOn IS NOT NULL)
                                                                       OR ( P.DownloadedOn IS NOT NULL AND  P.ModifiedOn IS NOT NULL)
                                                                       OR ( P.DownloadedOn IS NULL     AND  P.ModifiedOn IS NULL)
                                                                     )
			LEFT JOIN FRA         F ON F.PropertyId = Address.Id AND (    ( F.DownloadedOn IS NULL     AND  F.ModifiedOn IS NOT NULL)
                                                                       OR ( F.DownloadedOn IS NOT NULL AND  F.ModifiedOn IS NOT NULL)
                                                                       OR ( F.DownloadedOn IS NULL     AND  F.ModifiedOn IS NULL)
                                                                     )
            LEFT JOIN FRAActionPlanItem FA ON FA.PropertyId = Address.Id AND (( FA.DownloadedOn IS NULL     AND  FA.ModifiedOn IS NOT NULL)
                                                                       OR ( FA.DownloadedOn IS NOT NULL AND  FA.ModifiedOn IS NOT NULL)
                                                                       OR ( FA.DownloadedOn IS NULL     AND  FA.ModifiedOn IS NULL)
                                                                     )
			GROUP BY Address.Id
    ) FRA ON FRA.PropertyId = P.Id

    WHERE 
    P.ModifiedOn IS NOT NULL OR P.DownloadedOn IS NULL 
    OR ( W.PropertyId IS NOT NULL AND (    ( W.DownloadedOn IS NULL     AND  W.ModifiedOn IS NOT NULL)
                                        OR ( W.DownloadedOn IS NOT NULL AND  W.ModifiedOn IS NOT NULL)
                                        OR ( W.DownloadedOn IS NULL     AND  W.ModifiedOn IS NULL)
                                      )
       )
    OR (DH.PropertyId IS NOT NULL AND (    (DH.DownloadedOn IS NULL     AND DH.ModifiedOn IS NOT NULL)
                                        OR (DH.DownloadedOn IS NOT NULL AND DH.ModifiedOn IS NOT NULL)
                                        OR (DH.DownloadedOn IS NULL     AND DH.ModifiedOn IS NULL)
                                      )
       )
    OR (HH.PropertyId IS NOT NULL AND (    (HH.DownloadedOn IS NULL     AND HH.ModifiedOn IS NOT NULL)
                                        OR (HH.DownloadedOn IS NOT NULL AND HH.ModifiedOn IS NOT NULL)
                                        OR (HH.DownloadedOn IS NULL     AND HH.ModifiedOn IS NULL)
                                      )
       )
    OR (A.Modified > 0 OR A.Downloaded < A.TotalAttachments)
    OR (ASB.Modified > 0 OR ASB.Downloaded < ASB.TotalAsbestos)
    OR (PA.Modified > 0 OR PA.Downloaded < PA.TotalPA)
    OR (R.PropertyCode IS NOT NULL AND (R.DownloadedOn IS NULL OR R.Updated = 1))
    OR (R994.PropertyCode IS NOT NULL AND (R994.DownloadedOn IS NULL OR R994.Updated = 1))
    OR (FRA.PropertyId IS NOT NULL AND (FRA.ModifiedAnswers > 0 OR FRA.ModifiedComments > 0 OR FRA.ModifiedPhotos > 0 OR FRA.ModifiedFRA > 0 OR FRA.ModifiedAction > 0 ))
    OR(MSAttribute.Modified>0)
	OR(MSAttachment.Modified>0)
	OR(MSComponent.Modified>0)
    ORDER BY P.UPRN
    ");
            // Rows are handled in the query's UPRN order and appended, so Addresses keeps that
            // order.
            foreach (var row in results)
            {
                // The same address-level test as the query's first WHERE clause.
                bool hasModified = row.DownloadedOn == null || row.ModifiedOn != null;
                ModifiedAddress address = new ModifiedAddress(row.UPRN, row.ToSingleLineAddress(), hasModified);
                // Every address gets the company of the user logged in when FindChanges runs.
                address.SetCompany(User.LoggedInUser.CompanyName);

                // Starts from the address-level flag. Any module check below can also set it, so
                // an address with unchanged details is still kept when a module changed.
                bool shouldAdd = hasModified;

                // Lifted comparisons on int? are false when a side is null, so a missing join
                // never tags a module. The date test is the same modified-or-never-downloaded rule
                // used for the address.
                if (row.HasWHQS != null && row.HasWHQS > 0 &&
                    (row.WHQSDownloaded == null || row.WHQSModified != null))
                {
                    address.ModifiedModules.Add(ModuleEnum.WHQS);
                    shouldAdd = true;
                }
                if (row.HasDecentHome != null && row.HasDecentHome > 0 &&
                    (row.DecentHomeDownloaded == null || row.DecentHomeModified != null))
                {
                    address.ModifiedModules.Add(ModuleEnum.DecentHomes);
                    shouldAdd = true;
                }
                if (row.HasHHSRS != null && row.HasHHSRS > 0 &&
                    (row.HHSRSDownloaded == null || row.HHSRSModified != null))
                {
                    address.ModifiedModules.Add(ModuleEnum.HHSRS);
                    shouldAdd = true;
                }
                // Tagged when some rows were never downloaded or any row was modified. For
                // example, 5 rows with 3 downloaded and 0 modified give 3 < 5, so the module is
                // tagged.
                if (row.HasPropertyAttribute != null && row.HasPropertyAttribute > 0 &&
                    ((row.PropertyAttributeDownloaded != null && row.PropertyAttributeDownloaded < row.HasPropertyAttribute) ||
                    (row.PropertyAttributeModified != null && row.PropertyAttributeModified > 0)))
                {
                    address.ModifiedModules.Add(ModuleEnum.PropertyAttribute);
                    shouldAdd = true;
                }
                if (row.HasAttachments != null && row.HasAttachments > 0 &&
                    ((row.AttachmentsDownloaded != null && row.AttachmentsDownloaded < row.HasAttachments) ||
                    (row.AttachmentsModified != null && row.AttachmentsModified > 0)))
                {
                    address.ModifiedModules.Add(ModuleEnum.Attachment);
                    shouldAdd = true;
                }
                if (row.HasAsbestos != null && row.HasAsbestos > 0 &&
                    ((row.AsbestosDownloaded != null && row.AsbestosDownloaded < row.HasAsbestos) ||
                    (row.AsbestosModified != null && row.AsbestosModified > 0)))
                {
                    address.ModifiedModules.Add(ModuleEnum.Asbestos);
                    shouldAdd = true;
                }
                // Needs a matching RdSAP record that has never been downloaded or that has all
                // three parts modified.
                if (row.HasRdSAP != null && row.HasRdSAP > 0 &&
                    (row.RdSAPDownloaded == null || (row.RdSAPIsUpdated != null && row.RdSAPIsUpdated > 0)))
                {
                    address.ModifiedModules.Add(ModuleEnum.Energy);
                    shouldAdd = true;
                }
                // The second RdSAP group maps to the same Energy module, so either group alone
                // tags Energy. When both qualify, Add is called twice with Energy.
                if (row.HasRdSAP994 != null && row.HasRdSAP994 > 0 &&
    (row.RdSAPDownloaded994 == null || (row.RdSAPIsUpdated994 != null && row.RdSAPIsUpdated994 > 0)))
                {
                    address.ModifiedModules.Add(ModuleEnum.Energy);
                    shouldAdd = true;
                }
                // Tagged when any of the five FRA counts is above zero. The null checks only guard
                // the lifted comparisons that follow.
                if (row.HasFRA != null && (row.ModifiedFRAAnswers != null || row.ModifiedFRAComments != null || row.ModifiedFRAPhotos != null || row.ModifiedFRA != null || row.ModifiedAction != null )
                    && (row.ModifiedFRAAnswers > 0 || row.ModifiedFRAComments > 0 || row.ModifiedFRAPhotos > 0 || row.ModifiedFRA > 0 || row.ModifiedAction > 0 ))
                {
                    address.ModifiedModules.Add(ModuleEnum.Fire);
                    shouldAdd = true;
                }
                // && binds tighter than ||, so each PropertyId check pairs only with its own
                // Modified count. Any one of the three sources is enough to tag MPS.
                if (row.HasMSAttribute != null && row.MSAttributeModified > 0 ||
                    row.HasMSAttachment != null && row.MSAttachmentModified > 0 ||
                    row.HasMSComponent != null && row.MSComponentModified > 0
                    )
	            {
					address.ModifiedModules.Add(ModuleEnum.MPS);
                    shouldAdd = true;
                }
                // Rows the query kept but that no check here accepts are dropped.
                if (shouldAdd)
                {
                    result.Addresses.Add(address);
                }
            }
            return result;
        }

        /// <summary>
        /// True once FindChanges has collected at least one address.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return Addresses.Count > 0;
            }
        }

        /// <summary>
        /// Public setter, so callers can replace the list that FindChanges filled.
        /// </summary>
        public IList<ModifiedAddress> Addresses { get; set; }
    }
}
