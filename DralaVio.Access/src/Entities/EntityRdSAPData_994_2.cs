using SQLite;

namespace DralaVio.Access.Entities
{
	/// <summary>
	/// Provides standard representation of RdSAP (Reduced Data SAP) data.
	/// </summary>
	[Table("P_Data_RDSAP_994_2")]
	public class EntityRdSAPData_994_2 : EntityModifiableBase
	{
		/// <summary>
		/// Gets or sets the value of property code.
		/// </summary>
		/// <value> The value of the property code.</value>
		[PrimaryKey]
		public int PropertyCode { get; set; }

		#region # Section 4 - Windows #
		/// <summary>
		/// Gets or sets the value of window area main.
		/// </summary>
		/// <value> The value of the window area main.</value>
		public string WindowAreaMain { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing multiple main.
		/// </summary>
		/// <value> The value of the double glazing multiple main.</value>
		public bool DoubleGlazingMultipleMain { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing percentage main.
		/// </summary>
		/// <value> The value of the double glazing percentage main.</value>
		public short DoubleGlazingPercentageMain { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing values known.
		/// </summary>
		/// <value> The value of the double glazing values known.</value>
		public bool DoubleGlazingValuesKnown { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing u value.
		/// </summary>
		/// <value> The value of the double glazing u value.</value>
		public double DoubleGlazingUValue { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing g value.
		/// </summary>
		/// <value> The value of the double glazing g value.</value>
		public double DoubleGlazingGValue { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing source.
		/// </summary>
		/// <value> The value of the double glazing source.</value>
		public string DoubleGlazingSource { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing type main.
		/// </summary>
		/// <value> The value of the double glazing type main.</value>
		public string DoubleGlazingTypeMain { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing installed main.
		/// </summary>
		/// <value> The value of the double glazing installed main.</value>
		public string DoubleGlazingInstalledMain { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing frame type p v c main.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c main.</value>
		public bool DoubleGlazingFrameTypePVCMain { get; set; }

		/// <summary>
		/// Gets or sets the value of double glazing air gap main.
		/// </summary>
		/// <value> The value of the double glazing air gap main.</value>
		public string DoubleGlazingAirGapMain { get; set; }

		/// <summary>
		/// Gets or sets the window location1.
		/// </summary>
		/// <value> The value of the window location1.</value>
		public string WindowLocation1 { get; set; }

		/// <summary>
		/// Gets or sets the window location2.
		/// </summary>
		/// <value> The value of the window location2.</value>
		public string WindowLocation2 { get; set; }

		/// <summary>
		/// Gets or sets the window location3.
		/// </summary>
		/// <value> The value of the window location3.</value>
		public string WindowLocation3 { get; set; }

		/// <summary>
		/// Gets or sets the window location4.
		/// </summary>
		/// <value> The value of the window location4.</value>
		public string WindowLocation4 { get; set; }

		/// <summary>
		/// Gets or sets the window location5.
		/// </summary>
		/// <value> The value of the window location5.</value>
		public string WindowLocation5 { get; set; }

		/// <summary>
		/// Gets or sets the window location6.
		/// </summary>
		/// <value> The value of the window location6.</value>
		public string WindowLocation6 { get; set; }

		/// <summary>
		/// Gets or sets the window location7.
		/// </summary>
		/// <value> The value of the window location7.</value>
		public string WindowLocation7 { get; set; }
		
		/// <summary>
		/// Gets or sets the window location8.
		/// </summary>
		/// <value> The value of the window location8.</value>
		public string WindowLocation8 { get; set; }

		/// <summary>
		/// Gets or sets the window location9.
		/// </summary>
		/// <value> The value of the window location9.</value>
		public string WindowLocation9 { get; set; }

		/// <summary>
		/// Gets or sets the window location10.
		/// </summary>
		/// <value> The value of the window location10.</value>
		public string WindowLocation10 { get; set; }

		/// <summary>
		/// Gets or sets the window location11.
		/// </summary>
		/// <value> The value of the window location11.</value>
		public string WindowLocation11 { get; set; }

		/// <summary>
		/// Gets or sets the window location12.
		/// </summary>
		/// <value> The value of the window location12.</value>
		public string WindowLocation12 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation1.
		/// </summary>
		/// <value> The value of the window orientation1.</value>
		public string WindowOrientation1 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation2.
		/// </summary>
		/// <value> The value of the window orientation2.</value>
		public string WindowOrientation2 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation3.
		/// </summary>
		/// <value> The value of the window orientation3.</value>
		public string WindowOrientation3 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation4.
		/// </summary>
		/// <value> The value of the window orientation4.</value>
		public string WindowOrientation4 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation5.
		/// </summary>
		/// <value> The value of the window orientation5.</value>
		public string WindowOrientation5 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation6.
		/// </summary>
		/// <value> The value of the window orientation6.</value>
		public string WindowOrientation6 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation7.
		/// </summary>
		/// <value> The value of the window orientation7.</value>
		public string WindowOrientation7 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation8.
		/// </summary>
		/// <value> The value of the window orientation8.</value>
		public string WindowOrientation8 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation9.
		/// </summary>
		/// <value> The value of the window orientation9.</value>
		public string WindowOrientation9 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation10.
		/// </summary>
		/// <value> The value of the window orientation10.</value>
		public string WindowOrientation10 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation11.
		/// </summary>
		/// <value> The value of the window orientation11.</value>
		public string WindowOrientation11 { get; set; }

		/// <summary>
		/// Gets or sets the window orientation12.
		/// </summary>
		/// <value> The value of the window orientation12.</value>
		public string WindowOrientation12 { get; set; }

		/// <summary>
		/// Gets or sets the double glazing values known1.
		/// </summary>
		/// <value> The value of the double glazing values known1.</value>
		public bool DoubleGlazingValuesKnown1 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known2.
		/// </summary>
		/// <value> The value of the double glazing values known2.</value>
		public bool DoubleGlazingValuesKnown2 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known3.
		/// </summary>
		/// <value> The value of the double glazing values known3.</value>
		public bool DoubleGlazingValuesKnown3 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known4.
		/// </summary>
		/// <value> The value of the double glazing values known4.</value>
		public bool DoubleGlazingValuesKnown4 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known5.
		/// </summary>
		/// <value> The value of the double glazing values known5.</value>
		public bool DoubleGlazingValuesKnown5 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known6.
		/// </summary>
		/// <value> The value of the double glazing values known6.</value>
		public bool DoubleGlazingValuesKnown6 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known7.
		/// </summary>
		/// <value> The value of the double glazing values known7.</value>
		public bool DoubleGlazingValuesKnown7 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known8.
		/// </summary>
		/// <value> The value of the double glazing values known8.</value>
		public bool DoubleGlazingValuesKnown8 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known9.
		/// </summary>
		/// <value> The value of the double glazing values known9.</value>
		public bool DoubleGlazingValuesKnown9 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known10.
		/// </summary>
		/// <value> The value of the double glazing values known10.</value>
		public bool DoubleGlazingValuesKnown10 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known11.
		/// </summary>
		/// <value> The value of the double glazing values known11.</value>
		public bool DoubleGlazingValuesKnown11 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing values known12.
		/// </summary>
		/// <value> The value of the double glazing values known12.</value>
		public bool DoubleGlazingValuesKnown12 { get; set; }

		/// <summary>
		/// Gets or sets the double glazing u value1.
		/// </summary>
		/// <value> The value of the double glazing u value1.</value>
		public double DoubleGlazingUValue1 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value2.
		/// </summary>
		/// <value> The value of the double glazing u value2.</value>
		public double DoubleGlazingUValue2 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value3.
		/// </summary>
		/// <value> The value of the double glazing u value3.</value>
		public double DoubleGlazingUValue3 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value4.
		/// </summary>
		/// <value> The value of the double glazing u value4.</value>
		public double DoubleGlazingUValue4 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value5.
		/// </summary>
		/// <value> The value of the double glazing u value5.</value>
		public double DoubleGlazingUValue5 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value6.
		/// </summary>
		/// <value> The value of the double glazing u value6.</value>
		public double DoubleGlazingUValue6 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value7.
		/// </summary>
		/// <value> The value of the double glazing u value7.</value>
		public double DoubleGlazingUValue7 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value8.
		/// </summary>
		/// <value> The value of the double glazing u value8.</value>
		public double DoubleGlazingUValue8 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value9.
		/// </summary>
		/// <value> The value of the double glazing u value9.</value>
		public double DoubleGlazingUValue9 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value10.
		/// </summary>
		/// <value> The value of the double glazing u value10.</value>
		public double DoubleGlazingUValue10 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value11.
		/// </summary>
		/// <value> The value of the double glazing u value11.</value>
		public double DoubleGlazingUValue11 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing u value12.
		/// </summary>
		/// <value> The value of the double glazing u value12.</value>
		public double DoubleGlazingUValue12 { get; set; }

		/// <summary>
		/// Gets or sets the double glazing g value1.
		/// </summary>
		/// <value> The value of the double glazing g value1.</value>
		public double DoubleGlazingGValue1 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value2.
		/// </summary>
		/// <value> The value of the double glazing g value2.</value>
		public double DoubleGlazingGValue2 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value3.
		/// </summary>
		/// <value> The value of the double glazing g value3.</value>
		public double DoubleGlazingGValue3 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value4.
		/// </summary>
		/// <value> The value of the double glazing g value4.</value>
		public double DoubleGlazingGValue4 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value5.
		/// </summary>
		/// <value> The value of the double glazing g value5.</value>
		public double DoubleGlazingGValue5 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value6.
		/// </summary>
		/// <value> The value of the double glazing g value6.</value>
		public double DoubleGlazingGValue6 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value7.
		/// </summary>
		/// <value> The value of the double glazing g value7.</value>
		public double DoubleGlazingGValue7 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value8.
		/// </summary>
		/// <value> The value of the double glazing g value8.</value>
		public double DoubleGlazingGValue8 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value9.
		/// </summary>
		/// <value> The value of the double glazing g value9.</value>
		public double DoubleGlazingGValue9 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value10.
		/// </summary>
		/// <value> The value of the double glazing g value10.</value>
		public double DoubleGlazingGValue10 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value11.
		/// </summary>
		/// <value> The value of the double glazing g value11.</value>
		public double DoubleGlazingGValue11 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing g value12.
		/// </summary>
		/// <value> The value of the double glazing g value12.</value>
		public double DoubleGlazingGValue12 { get; set; }

		/// <summary>
		/// Gets or sets the double glazing source1.
		/// </summary>
		/// <value> The value of the double glazing source1.</value>
		public string DoubleGlazingSource1 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source2.
		/// </summary>
		/// <value> The value of the double glazing source2.</value>
		public string DoubleGlazingSource2 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source3.
		/// </summary>
		/// <value> The value of the double glazing source3.</value>
		public string DoubleGlazingSource3 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source4.
		/// </summary>
		/// <value> The value of the double glazing source4.</value>
		public string DoubleGlazingSource4 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source5.
		/// </summary>
		/// <value> The value of the double glazing source5.</value>
		public string DoubleGlazingSource5 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source6.
		/// </summary>
		/// <value> The value of the double glazing source6.</value>
		public string DoubleGlazingSource6 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source7.
		/// </summary>
		/// <value> The value of the double glazing source7.</value>
		public string DoubleGlazingSource7 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source8.
		/// </summary>
		/// <value> The value of the double glazing source8.</value>
		public string DoubleGlazingSource8 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source9.
		/// </summary>
		/// <value> The value of the double glazing source9.</value>
		public string DoubleGlazingSource9 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source10.
		/// </summary>
		/// <value> The value of the double glazing source10.</value>
		public string DoubleGlazingSource10 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source11.
		/// </summary>
		/// <value> The value of the double glazing source11.</value>
		public string DoubleGlazingSource11 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing source12.
		/// </summary>
		/// <value> The value of the double glazing source12.</value>
		public string DoubleGlazingSource12 { get; set; }

		/// <summary>
		/// Gets or sets the window type1.
		/// </summary>
		/// <value> The value of the window type1.</value>
		public string WindowType1 { get; set; }
		/// <summary>
		/// Gets or sets the window type2.
		/// </summary>
		/// <value> The value of the window type2.</value>
		public string WindowType2 { get; set; }
		/// <summary>
		/// Gets or sets the window type3.
		/// </summary>
		/// <value> The value of the window type3.</value>
		public string WindowType3 { get; set; }
		/// <summary>
		/// Gets or sets the window type4.
		/// </summary>
		/// <value> The value of the window type4.</value>
		public string WindowType4 { get; set; }
		/// <summary>
		/// Gets or sets the window type5.
		/// </summary>
		/// <value> The value of the window type5.</value>
		public string WindowType5 { get; set; }
		/// <summary>
		/// Gets or sets the window type6.
		/// </summary>
		/// <value> The value of the window type6.</value>
		public string WindowType6 { get; set; }
		/// <summary>
		/// Gets or sets the window type7.
		/// </summary>
		/// <value> The value of the window type7.</value>
		public string WindowType7 { get; set; }
		/// <summary>
		/// Gets or sets the window type8.
		/// </summary>
		/// <value> The value of the window type8.</value>
		public string WindowType8 { get; set; }
		/// <summary>
		/// Gets or sets the window type9.
		/// </summary>
		/// <value> The value of the window type9.</value>
		public string WindowType9 { get; set; }
		/// <summary>
		/// Gets or sets the window type10.
		/// </summary>
		/// <value> The value of the window type10.</value>
		public string WindowType10 { get; set; }
		/// <summary>
		/// Gets or sets the window type11.
		/// </summary>
		/// <value> The value of the window type11.</value>
		public string WindowType11 { get; set; }
		/// <summary>
		/// Gets or sets the window type12.
		/// </summary>
		/// <value> The value of the window type12.</value>
		public string WindowType12 { get; set; }

		/// <summary>
		/// Gets or sets the double glazing frame type p v c1.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c1.</value>
		public bool FrameTypePVC1 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c2.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c2.</value>
		public bool FrameTypePVC2 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c3.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c3.</value>
		public bool FrameTypePVC3 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c4.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c4.</value>
		public bool FrameTypePVC4 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c5.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c5.</value>
		public bool FrameTypePVC5 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c6.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c6.</value>
		public bool FrameTypePVC6 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c7.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c7.</value>
		public bool FrameTypePVC7 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c8.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c8.</value>
		public bool FrameTypePVC8 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c9.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c9.</value>
		public bool FrameTypePVC9 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c10.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c10.</value>
		public bool FrameTypePVC10 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c11.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c11.</value>
		public bool FrameTypePVC11 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing frame type p v c12.
		/// </summary>
		/// <value> The value of the double glazing frame type p v c12.</value>
		public bool FrameTypePVC12 { get; set; }

		/// <summary>
		/// Gets or sets the double glazing air gap1.
		/// </summary>
		/// <value> The value of the double glazing air gap1.</value>
		public string AirGap1 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap2.
		/// </summary>
		/// <value> The value of the double glazing air gap2.</value>
		public string AirGap2 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap3.
		/// </summary>
		/// <value> The value of the double glazing air gap3.</value>
		public string AirGap3 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap4.
		/// </summary>
		/// <value> The value of the double glazing air gap4.</value>
		public string AirGap4 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap5.
		/// </summary>
		/// <value> The value of the double glazing air gap5.</value>
		public string AirGap5 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap6.
		/// </summary>
		/// <value> The value of the double glazing air gap6.</value>
		public string AirGap6 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap7.
		/// </summary>
		/// <value> The value of the double glazing air gap7.</value>
		public string AirGap7 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap8.
		/// </summary>
		/// <value> The value of the double glazing air gap8.</value>
		public string AirGap8 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap9.
		/// </summary>
		/// <value> The value of the double glazing air gap9.</value>
		public string AirGap9 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap10.
		/// </summary>
		/// <value> The value of the double glazing air gap10.</value>
		public string AirGap10 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap11.
		/// </summary>
		/// <value> The value of the double glazing air gap11.</value>
		public string AirGap11 { get; set; }
		/// <summary>
		/// Gets or sets the double glazing air gap12.
		/// </summary>
		/// <value> The value of the double glazing air gap12.</value>
		public string AirGap12 { get; set; }

		/// <summary>
		/// Gets or sets the window area1.
		/// </summary>
		/// <value> The value of the window area1.</value>
		public double WindowArea1 { get; set; }
		/// <summary>
		/// Gets or sets the window area2.
		/// </summary>
		/// <value> The value of the window area2.</value>
		public double WindowArea2 { get; set; }
		/// <summary>
		/// Gets or sets the window area3.
		/// </summary>
		/// <value> The value of the window area3.</value>
		public double WindowArea3 { get; set; }
		/// <summary>
		/// Gets or sets the window area4.
		/// </summary>
		/// <value> The value of the window area4.</value>
		public double WindowArea4 { get; set; }
		/// <summary>
		/// Gets or sets the window area5.
		/// </summary>
		/// <value> The value of the window area5.</value>
		public double WindowArea5 { get; set; }
		/// <summary>
		/// Gets or sets the window area6.
		/// </summary>
		/// <value> The value of the window area6.</value>
		public double WindowArea6 { get; set; }
		/// <summary>
		/// Gets or sets the window area7.
		/// </summary>
		/// <value> The value of the window area7.</value>
		public double WindowArea7 { get; set; }
		/// <summary>
		/// Gets or sets the window area8.
		/// </summary>
		/// <value> The value of the window area8.</value>
		public double WindowArea8 { get; set; }
		/// <summary>
		/// Gets or sets the window area9.
		/// </summary>
		/// <value> The value of the window area9.</value>
		public double WindowArea9 { get; set; }
		/// <summary>
		/// Gets or sets the window area10.
		/// </summary>
		/// <value> The value of the window area10.</value>
		public double WindowArea10 { get; set; }
		/// <summary>
		/// Gets or sets the window area11.
		/// </summary>
		/// <value> The value of the window area11.</value>
		public double WindowArea11 { get; set; }
		/// <summary>
		/// Gets or sets the window area12.
		/// </summary>
		/// <value> The value of the window area12.</value>
		public double WindowArea12 { get; set; }

		/// <summary>
		/// Gets or sets the rooflight1.
		/// </summary>
		/// <value> The value of the rooflight1.</value>
		public bool Rooflight1 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight2.
		/// </summary>
		/// <value> The value of the rooflight2.</value>
		public bool Rooflight2 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight3.
		/// </summary>
		/// <value> The value of the rooflight3.</value>
		public bool Rooflight3 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight4.
		/// </summary>
		/// <value> The value of the rooflight4.</value>
		public bool Rooflight4 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight5.
		/// </summary>
		/// <value> The value of the rooflight5.</value>
		public bool Rooflight5 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight6.
		/// </summary>
		/// <value> The value of the rooflight6.</value>
		public bool Rooflight6 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight7.
		/// </summary>
		/// <value> The value of the rooflight7.</value>
		public bool Rooflight7 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight8.
		/// </summary>
		/// <value> The value of the rooflight8.</value>
		public bool Rooflight8 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight9.
		/// </summary>
		/// <value> The value of the rooflight9.</value>
		public bool Rooflight9 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight10.
		/// </summary>
		/// <value> The value of the rooflight10.</value>
		public bool Rooflight10 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight11.
		/// </summary>
		/// <value> The value of the rooflight11.</value>
		public bool Rooflight11 { get; set; }
		/// <summary>
		/// Gets or sets the rooflight12.
		/// </summary>
		/// <value> The value of the rooflight12.</value>
		public bool Rooflight12 { get; set; }
		#endregion

		#region # Section 4 - Doors #
		/// <summary>
		/// Gets or sets the value of percent draught stripped.
		/// </summary>
		/// <value> The value of the percent draught stripped.</value>
		public int PercentDraughtStripped { get; set; }

		/// <summary>
		/// Gets or sets the value of no of doors.
		/// </summary>
		/// <value> The value of the no of doors.</value>
		public int NoOfDoors { get; set; }

		/// <summary>
		/// Gets or sets the value of uninsulated doors u value.
		/// </summary>
		/// <value> The value of the uninsulated doors u value.</value>
		public double UninsulatedDoorsUValue { get; set; }

		/// <summary>
		/// Gets or sets the value of no of insulated doors.
		/// </summary>
		/// <value> The value of the no of insulated doors.</value>
		public int NoOfInsulatedDoors { get; set; }

		/// <summary>
		/// Gets or sets the value of insulated doors u value.
		/// </summary>
		/// <value> The value of the insulated doors u value.</value>
		public double InsulatedDoorsUValue { get; set; }

		/// <summary>
		/// Gets or sets the value of doors insulation evidence.
		/// </summary>
		/// <value> The value of the doors insulation evidence.</value>
		public string DoorsInsulationEvidence { get; set; }
		#endregion

		#region # Section 5 - Floors #
		/// <summary>
		/// Gets or sets the value of basement floor insulation.
		/// </summary>
		/// <value> The value of the basement floor insulation.</value>
		public string BasementFloorInsulation { get; set; }

		/// <summary>
		/// Gets or sets the value of basement floor insulation evidence.
		/// </summary>
		/// <value> The value of the basement floor insulation evidence.</value>
		public string BasementFloorInsulationEvidence { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor type.
		/// </summary>
		/// <value> The value of the ground floor type.</value>
		public string GroundFloorType { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor construction.
		/// </summary>
		/// <value> The value of the ground floor construction.</value>
		public string GroundFloorConstruction { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation.
		/// </summary>
		/// <value> The value of the ground floor insulation.</value>
		public string GroundFloorInsulation { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value known.
		/// </summary>
		/// <value> The value of the ground floor u value known.</value>
		public bool GroundFloorUValueKnown { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value.
		/// </summary>
		/// <value> The value of the ground floor u value.</value>
		public double GroundFloorUValue { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value evidence.
		/// </summary>
		/// <value> The value of the ground floor u value evidence.</value>
		public string GroundFloorUValueEvidence { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation thickness.
		/// </summary>
		/// <value> The value of the ground floor insulation thickness.</value>
		public string GroundFloorInsulationThickness { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation evidence.
		/// </summary>
		/// <value> The value of the ground floor insulation evidence.</value>
		public string GroundFloorInsulationEvidence { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor level.
		/// </summary>
		/// <value> The value of the exposed floor level.</value>
		public int ExposedFloorLevel { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor type.
		/// </summary>
		/// <value> The value of the exposed floor type.</value>
		public string ExposedFloorType { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation.
		/// </summary>
		/// <value> The value of the exposed floor insulation.</value>
		public string ExposedFloorInsulation { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation evidence.
		/// </summary>
		/// <value> The value of the exposed floor insulation evidence.</value>
		public string ExposedFloorInsulationEvidence { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value known.
		/// </summary>
		/// <value> The value of the exposed floor u value known.</value>
		public bool ExposedFloorUValueKnown { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value.
		/// </summary>
		/// <value> The value of the exposed floor u value.</value>
		public double ExposedFloorUValue { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value evidence.
		/// </summary>
		/// <value> The value of the exposed floor u value evidence.</value>
		public string ExposedFloorUValueEvidence { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor type extension.
		/// </summary>
		/// <value> The value of the ground floor type extension.</value>
		public string GroundFloorTypeExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor construction extension.
		/// </summary>
		/// <value> The value of the ground floor construction extension.</value>
		public string GroundFloorConstructionExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation extension.
		/// </summary>
		/// <value> The value of the ground floor insulation extension.</value>
		public string GroundFloorInsulationExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value known extension.
		/// </summary>
		/// <value> The value of the ground floor u value known extension.</value>
		public bool GroundFloorUValueKnownExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value extension.
		/// </summary>
		/// <value> The value of the ground floor u value extension.</value>
		public double GroundFloorUValueExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value evidence extension.
		/// </summary>
		/// <value> The value of the ground floor u value evidence extension.</value>
		public string GroundFloorUValueEvidenceExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation thickness extension.
		/// </summary>
		/// <value> The value of the ground floor insulation thickness extension.</value>
		public string GroundFloorInsulationThicknessExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation evidence extension.
		/// </summary>
		/// <value> The value of the ground floor insulation evidence extension.</value>
		public string GroundFloorInsulationEvidenceExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor level extension.
		/// </summary>
		/// <value> The value of the exposed floor level extension.</value>
		public int ExposedFloorLevelExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor type extension.
		/// </summary>
		/// <value> The value of the exposed floor type extension.</value>
		public string ExposedFloorTypeExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation extension.
		/// </summary>
		/// <value> The value of the exposed floor insulation extension.</value>
		public string ExposedFloorInsulationExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation evidence extension.
		/// </summary>
		/// <value> The value of the exposed floor insulation evidence extension.</value>
		public string ExposedFloorInsulationEvidenceExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value known extension.
		/// </summary>
		/// <value> The value of the exposed floor u value known extension.</value>
		public bool ExposedFloorUValueKnownExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value extension.
		/// </summary>
		/// <value> The value of the exposed floor u value extension.</value>
		public double ExposedFloorUValueExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value evidence extension.
		/// </summary>
		/// <value> The value of the exposed floor u value evidence extension.</value>
		public string ExposedFloorUValueEvidenceExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor type extension2.
		/// </summary>
		/// <value> The value of the ground floor type extension2.</value>
		public string GroundFloorTypeExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor construction extension2.
		/// </summary>
		/// <value> The value of the ground floor construction extension2.</value>
		public string GroundFloorConstructionExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation extension2.
		/// </summary>
		/// <value> The value of the ground floor insulation extension2.</value>
		public string GroundFloorInsulationExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value known extension2.
		/// </summary>
		/// <value> The value of the ground floor u value known extension2.</value>
		public bool GroundFloorUValueKnownExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value extension2.
		/// </summary>
		/// <value> The value of the ground floor u value extension2.</value>
		public double GroundFloorUValueExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value evidence extension2.
		/// </summary>
		/// <value> The value of the ground floor u value evidence extension2.</value>
		public string GroundFloorUValueEvidenceExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation thickness extension2.
		/// </summary>
		/// <value> The value of the ground floor insulation thickness extension2.</value>
		public string GroundFloorInsulationThicknessExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation evidence extension2.
		/// </summary>
		/// <value> The value of the ground floor insulation evidence extension2.</value>
		public string GroundFloorInsulationEvidenceExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor level extension2.
		/// </summary>
		/// <value> The value of the exposed floor level extension2.</value>
		public int ExposedFloorLevelExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor type extension2.
		/// </summary>
		/// <value> The value of the exposed floor type extension2.</value>
		public string ExposedFloorTypeExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation extension2.
		/// </summary>
		/// <value> The value of the exposed floor insulation extension2.</value>
		public string ExposedFloorInsulationExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation evidence extension2.
		/// </summary>
		/// <value> The value of the exposed floor insulation evidence extension2.</value>
		public string ExposedFloorInsulationEvidenceExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value known extension2.
		/// </summary>
		/// <value> The value of the exposed floor u value known extension2.</value>
		public bool ExposedFloorUValueKnownExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value extension2.
		/// </summary>
		/// <value> The value of the exposed floor u value extension2.</value>
		public double ExposedFloorUValueExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value evidence extension2.
		/// </summary>
		/// <value> The value of the exposed floor u value evidence extension2.</value>
		public string ExposedFloorUValueEvidenceExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor type extension3.
		/// </summary>
		/// <value> The value of the ground floor type extension3.</value>
		public string GroundFloorTypeExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor construction extension3.
		/// </summary>
		/// <value> The value of the ground floor construction extension3.</value>
		public string GroundFloorConstructionExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation extension3.
		/// </summary>
		/// <value> The value of the ground floor insulation extension3.</value>
		public string GroundFloorInsulationExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value known extension3.
		/// </summary>
		/// <value> The value of the ground floor u value known extension3.</value>
		public bool GroundFloorUValueKnownExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value extension3.
		/// </summary>
		/// <value> The value of the ground floor u value extension3.</value>
		public double GroundFloorUValueExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value evidence extension3.
		/// </summary>
		/// <value> The value of the ground floor u value evidence extension3.</value>
		public string GroundFloorUValueEvidenceExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation thickness extension3.
		/// </summary>
		/// <value> The value of the ground floor insulation thickness extension3.</value>
		public string GroundFloorInsulationThicknessExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation evidence extension3.
		/// </summary>
		/// <value> The value of the ground floor insulation evidence extension3.</value>
		public string GroundFloorInsulationEvidenceExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor level extension3.
		/// </summary>
		/// <value> The value of the exposed floor level extension3.</value>
		public int ExposedFloorLevelExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor type extension3.
		/// </summary>
		/// <value> The value of the exposed floor type extension3.</value>
		public string ExposedFloorTypeExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation extension3.
		/// </summary>
		/// <value> The value of the exposed floor insulation extension3.</value>
		public string ExposedFloorInsulationExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation evidence extension3.
		/// </summary>
		/// <value> The value of the exposed floor insulation evidence extension3.</value>
		public string ExposedFloorInsulationEvidenceExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value known extension3.
		/// </summary>
		/// <value> The value of the exposed floor u value known extension3.</value>
		public bool ExposedFloorUValueKnownExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value extension3.
		/// </summary>
		/// <value> The value of the exposed floor u value extension3.</value>
		public double ExposedFloorUValueExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value evidence extension3.
		/// </summary>
		/// <value> The value of the exposed floor u value evidence extension3.</value>
		public string ExposedFloorUValueEvidenceExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor type extension4.
		/// </summary>
		/// <value> The value of the ground floor type extension4.</value>
		public string GroundFloorTypeExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor construction extension4.
		/// </summary>
		/// <value> The value of the ground floor construction extension4.</value>
		public string GroundFloorConstructionExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation extension4.
		/// </summary>
		/// <value> The value of the ground floor insulation extension4.</value>
		public string GroundFloorInsulationExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value known extension4.
		/// </summary>
		/// <value> The value of the ground floor u value known extension4.</value>
		public bool GroundFloorUValueKnownExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value extension4.
		/// </summary>
		/// <value> The value of the ground floor u value extension4.</value>
		public double GroundFloorUValueExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor u value evidence extension4.
		/// </summary>
		/// <value> The value of the ground floor u value evidence extension4.</value>
		public string GroundFloorUValueEvidenceExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation thickness extension4.
		/// </summary>
		/// <value> The value of the ground floor insulation thickness extension4.</value>
		public string GroundFloorInsulationThicknessExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of ground floor insulation evidence extension4.
		/// </summary>
		/// <value> The value of the ground floor insulation evidence extension4.</value>
		public string GroundFloorInsulationEvidenceExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor level extension4.
		/// </summary>
		/// <value> The value of the exposed floor level extension4.</value>
		public int ExposedFloorLevelExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor type extension4.
		/// </summary>
		/// <value> The value of the exposed floor type extension4.</value>
		public string ExposedFloorTypeExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation extension4.
		/// </summary>
		/// <value> The value of the exposed floor insulation extension4.</value>
		public string ExposedFloorInsulationExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor insulation evidence extension4.
		/// </summary>
		/// <value> The value of the exposed floor insulation evidence extension4.</value>
		public string ExposedFloorInsulationEvidenceExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value known extension4.
		/// </summary>
		/// <value> The value of the exposed floor u value known extension4.</value>
		public bool ExposedFloorUValueKnownExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value extension4.
		/// </summary>
		/// <value> The value of the exposed floor u value extension4.</value>
		public double ExposedFloorUValueExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of exposed floor u value evidence extension4.
		/// </summary>
		/// <value> The value of the exposed floor u value evidence extension4.</value>
		public string ExposedFloorUValueEvidenceExtension4 { get; set; }
		#endregion

		#region # Section 6 - Roofs #
		/// <summary>
		/// Gets or sets the value of roof construction main.
		/// </summary>
		/// <value> The value of the roof construction main.</value>
		public string RoofConstructionMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof access main.
		/// </summary>
		/// <value> The value of the roof access main.</value>
		public bool RoofAccessMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation type main.
		/// </summary>
		/// <value> The value of the roof insulation type main.</value>
		public string RoofInsulationTypeMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value known main.
		/// </summary>
		/// <value> The value of the roof u value known main.</value>
		public bool RoofUValueKnownMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value main.
		/// </summary>
		/// <value> The value of the roof u value main.</value>
		public double RoofUValueMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value evidence main.
		/// </summary>
		/// <value> The value of the roof u value evidence main.</value>
		public string RoofUValueEvidenceMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation thickness main.
		/// </summary>
		/// <value> The value of the roof insulation thickness main.</value>
		public string RoofInsulationThicknessMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation extra main.
		/// </summary>
		/// <value> The value of the roof insulation extra main.</value>
		public bool RoofInsulationExtraMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation evidence main.
		/// </summary>
		/// <value> The value of the roof insulation evidence main.</value>
		public string RoofInsulationEvidenceMain { get; set; }

		/// <summary>
		/// Gets or sets the value of roof construction extension.
		/// </summary>
		/// <value> The value of the roof construction extension.</value>
		public string RoofConstructionExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof access extension.
		/// </summary>
		/// <value> The value of the roof access extension.</value>
		public bool RoofAccessExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation type extension.
		/// </summary>
		/// <value> The value of the roof insulation type extension.</value>
		public string RoofInsulationTypeExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value known extension.
		/// </summary>
		/// <value> The value of the roof u value known extension.</value>
		public bool RoofUValueKnownExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value extension.
		/// </summary>
		/// <value> The value of the roof u value extension.</value>
		public double RoofUValueExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value evidence extension.
		/// </summary>
		/// <value> The value of the roof u value evidence extension.</value>
		public string RoofUValueEvidenceExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation thickness extension.
		/// </summary>
		/// <value> The value of the roof insulation thickness extension.</value>
		public string RoofInsulationThicknessExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation extra extension.
		/// </summary>
		/// <value> The value of the roof insulation extra extension.</value>
		public bool RoofInsulationExtraExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation evidence extension.
		/// </summary>
		/// <value> The value of the roof insulation evidence extension.</value>
		public string RoofInsulationEvidenceExtension { get; set; }

		/// <summary>
		/// Gets or sets the value of roof construction extension2.
		/// </summary>
		/// <value> The value of the roof construction extension2.</value>
		public string RoofConstructionExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof access extension2.
		/// </summary>
		/// <value> The value of the roof access extension2.</value>
		public bool RoofAccessExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation type extension2.
		/// </summary>
		/// <value> The value of the roof insulation type extension2.</value>
		public string RoofInsulationTypeExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value known extension2.
		/// </summary>
		/// <value> The value of the roof u value known extension2.</value>
		public bool RoofUValueKnownExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value extension2.
		/// </summary>
		/// <value> The value of the roof u value extension2.</value>
		public double RoofUValueExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value evidence extension2.
		/// </summary>
		/// <value> The value of the roof u value evidence extension2.</value>
		public string RoofUValueEvidenceExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation thickness extension2.
		/// </summary>
		/// <value> The value of the roof insulation thickness extension2.</value>
		public string RoofInsulationThicknessExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation extra extension2.
		/// </summary>
		/// <value> The value of the roof insulation extra extension2.</value>
		public bool RoofInsulationExtraExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation evidence extension2.
		/// </summary>
		/// <value> The value of the roof insulation evidence extension2.</value>
		public string RoofInsulationEvidenceExtension2 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof construction extension3.
		/// </summary>
		/// <value> The value of the roof construction extension3.</value>
		public string RoofConstructionExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof access extension3.
		/// </summary>
		/// <value> The value of the roof access extension3.</value>
		public bool RoofAccessExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation type extension3.
		/// </summary>
		/// <value> The value of the roof insulation type extension3.</value>
		public string RoofInsulationTypeExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value known extension3.
		/// </summary>
		/// <value> The value of the roof u value known extension3.</value>
		public bool RoofUValueKnownExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value extension3.
		/// </summary>
		/// <value> The value of the roof u value extension3.</value>
		public double RoofUValueExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value evidence extension3.
		/// </summary>
		/// <value> The value of the roof u value evidence extension3.</value>
		public string RoofUValueEvidenceExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation thickness extension3.
		/// </summary>
		/// <value> The value of the roof insulation thickness extension3.</value>
		public string RoofInsulationThicknessExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation extra extension3.
		/// </summary>
		/// <value> The value of the roof insulation extra extension3.</value>
		public bool RoofInsulationExtraExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation evidence extension3.
		/// </summary>
		/// <value> The value of the roof insulation evidence extension3.</value>
		public string RoofInsulationEvidenceExtension3 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof construction extension4.
		/// </summary>
		/// <value> The value of the roof construction extension4.</value>
		public string RoofConstructionExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof access extension4.
		/// </summary>
		/// <value> The value of the roof access extension4.</value>
		public bool RoofAccessExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation type extension4.
		/// </summary>
		/// <value> The value of the roof insulation type extension4.</value>
		public string RoofInsulationTypeExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value known extension4.
		/// </summary>
		/// <value> The value of the roof u value known extension4.</value>
		public bool RoofUValueKnownExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value extension4.
		/// </summary>
		/// <value> The value of the roof u value extension4.</value>
		public double RoofUValueExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof u value evidence extension4.
		/// </summary>
		/// <value> The value of the roof u value evidence extension4.</value>
		public string RoofUValueEvidenceExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation thickness extension4.
		/// </summary>
		/// <value> The value of the roof insulation thickness extension4.</value>
		public string RoofInsulationThicknessExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation extra extension4.
		/// </summary>
		/// <value> The value of the roof insulation extra extension4.</value>
		public bool RoofInsulationExtraExtension4 { get; set; }

		/// <summary>
		/// Gets or sets the value of roof insulation evidence extension4.
		/// </summary>
		/// <value> The value of the roof insulation evidence extension4.</value>
		public string RoofInsulationEvidenceExtension4 { get; set; }
		#endregion
	}
}
