namespace DralaVio.Core.Transfer
	{
		/// <summary>
		/// A location name together with the group it belongs to.
		/// </summary>
		public class TransferLocation
		{
			public string LocationGroupName { get; set; }
			public string LocationName { get; set; }
            /// <summary>
            /// Flag stating whether the location belongs to the mobile app.
            /// </summary>
            public bool IsMobile { get; set; }
            /// <summary>
            /// In the core data's group list: the name of the parent group, and the group's
            /// locations (Name and IsMobile).
            /// </summary>
            public string Parent { get; set; }
            public DralaVio.Access.Entities.EntityLocation[] Locations { get; set; }
		}
	}
