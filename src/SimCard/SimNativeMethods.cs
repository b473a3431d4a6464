/*
 * Declares cellcore exports for SIM access, with the structs and constants those calls take. Every
 * import returns an int, except SimWritePhonebookEntry, which returns a uint, and outputs come
 * back through ref parameters or a caller's byte array. Structs are passed by reference, so the
 * native side reads and fills the caller's copy in place. The private size constants fix how many
 * characters each phonebook string field occupies inline.
 */
using System;
using System.Runtime.InteropServices;

namespace SimCard
{
	//cellcore DLL imports
	public class SimNativeMethods
	{
		/// <summary>
		/// In decimal these are 63, 16, 2 and 10.
		/// </summary>
		public const int MaxDeviceIndex = 0x3F;
		public const int AddressLengthLimit = 0x10;
		public const int GroupSizeLimit = 0x02;
		public const int MaxDigits = 0x0A;

		public const int ProductId = 28486;
		
		public const int MaxNumberLength = 15;
		
		/// <summary>
		/// Equal to uint.MaxValue.
		/// </summary>
		public const uint NoTimeout               = 0xFFFFFFFF;
		
		/// <summary>
		/// The mode values run from 0 to 6 in order; the class values below use the same 0 to 6
		/// numbering.
		/// </summary>
		public const int ModeUnknown = 0;
		public const int ModeRead = 1;
		public const int ModeWrite = 2;
		public const int ModeDelete = 3;
		public const int ModeFind = 4;
		public const int ModeCreate = 5;
		public const int ModeReset = 6;

		public const int ClassVoice = 0;
		public const int ClassData = 1;
		public const int ClassFax = 2;
		public const int ClassSms = 3;
		public const int ClassPacket = 4;
		public const int ClassSync = 5;
		public const int ClassOther = 6;

		//Different byte constants
		private const int NumberFieldSize = 256;
		private const int AddressFieldSize = 256;
		private const int NameFieldSize = 256;
		private const int TextFieldSize = 256;
		private const int ShortFieldSize = 32;

		/// <summary>
		/// The last argument is passed by reference, so the native call can write an int back into
		/// the caller's variable.
		/// </summary>
		[DllImport("cellcore.dll", EntryPoint = "SimInitialize")]
		public static extern int SimInitialize(uint p0, int p1, uint p2, ref int p3);

		[DllImport("cellcore.dll", EntryPoint = "SimDeinitialize")]
		public static extern int SimDeinitialize(int p0);
		
		[DllImport("cellcore.dll", EntryPoint = "SimGetRecordInfo")]
		public static extern int SimGetRecordInfo(int p0, uint p1, ref SimRecordInfo p2);

		/// <summary>
		/// The byte array is marshalled as a pointer to the caller's own buffer, so the native side
		/// writes into it directly; the final ref uint also receives a value back.
		/// </summary>
		[DllImport("cellcore.dll", EntryPoint = "SimReadRecord")]
		public static extern int SimReadRecord(int p0, uint p1, uint p2, uint p3, byte[] p4, uint p5, ref uint p6);

		[DllImport("cellcore.dll", EntryPoint = "SimGetPhonebookStatus")]
		public static extern int SimGetPhonebookStatus(int p0, uint p1, ref uint p2, ref uint p3);

		[DllImport("cellcore.dll", EntryPoint = "SimReadPhonebookEntry")]
		public static extern int SimReadPhonebookEntry(int p0, uint p1, uint p2, ref SimPhonebookEntry p3);

		/// <summary>
		/// Unlike the other imports this returns uint, so a result with the top bit set shows as a
		/// large positive number rather than a negative one.
		/// </summary>
		[DllImport("cellcore.dll", EntryPoint = "SimWritePhonebookEntry")]
		public static extern uint SimWritePhonebookEntry(int p0, uint p1, uint p2, ref SimPhonebookEntry p3);

		[DllImport("cellcore.dll", EntryPoint = "SimDeletePhonebookEntry")]
		public static extern int SimDeletePhonebookEntry(int p0, uint p1, uint p2);

		[DllImport("cellcore.dll", EntryPoint = "SimGetDevCaps")]
		public static extern int SimGetDevCaps(int p0, uint p1, ref SimDeviceCaps p2);

		[DllImport("cellcore.dll", EntryPoint = "SimGetSmsStorageStatus")]
		public static extern int SimGetSmsStorageStatus(int p0, uint p1, ref uint p2, ref uint p3);
		
		
		// Sim Record struct
		public struct SimRecordInfo
		{
			/// <summary>
			/// Five uints in sequence, 20 bytes in all, filled in place by SimGetRecordInfo.
			/// </summary>
			public uint RecordIndex;
			public uint RecordLength;
			public uint MaxRecords;
			public uint UsedRecords;
			public uint FreeRecords;
		}
		
		// Sim Phonebook struct
		public struct SimPhonebookEntry
		{
			public int Index;
			public int NumberType;
			
			/// <summary>
			/// ByValTStr embeds a fixed buffer of NumberFieldSize (256) characters inside the
			/// struct instead of a pointer, and a longer string is cut to fit; changing the
			/// constant changes the layout the native call sees.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=NumberFieldSize)]
			public string Number;

			public int Plan;
			public int Flags;
			
			/// <summary>
			/// Same kind of fixed inline buffer as Number, sized by NameFieldSize.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=NameFieldSize)]
			public string Name;
		}
		
		// Sim Devcaps struct
		public struct SimDeviceCaps
		{
			public uint TotalEntries;
            public uint UsedEntries;
            public uint MaxNameLength;
            public uint MaxNumberLength;
            public uint SmsTotal;
            public uint SmsUsed;
            public uint SmsMaxLength;
            public uint RecordTotal;
            public uint RecordUsed;
            public uint ServiceCount;
            public uint FeatureFlags;
            /// <summary>
            /// Each SimCapability is embedded inline as two uints, so the struct holds 11 plain
            /// uints plus 10 pairs, 31 uints or 124 bytes; reordering or removing any field shifts
            /// everything after it.
            /// </summary>
            public SimCapability VoiceCaps;
            public SimCapability DataCaps;
            public SimCapability FaxCaps;
            public SimCapability SmsCaps;
            public SimCapability PacketCaps;
            public SimCapability SyncCaps;
            public SimCapability VideoCaps;
            public SimCapability ChannelCaps;
			public SimCapability TransferCaps;
			public SimCapability ExtraCaps;
		}
		
		
		public struct SimCapability
		{
			/// <summary>
			/// Two uints in order, 8 bytes, with no padding between them.
			/// </summary>
			public uint Supported;
			public uint Limit;
		}
	}
}
