using CoDIA.Extension.Frameworks.DataObjects.Attributes;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.Frameworks.DataObjects;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	/// <summary>
	/// Holds the fixed pictures and status icons. Each public field name is the key that image menu
	/// lists use to refer to it.
	/// </summary>
	public class DatasetImagesContainer : DataObjectContainerBase
	{
		/// <summary>
		/// Referenced as "$.ImageContainer.AreaMenuImageLeft_Image", so renaming this field breaks
		/// the left image menu.
		/// </summary>
		public EDDImageDataObject AreaMenuImageLeft_Image = new EDDImageDataObject(AreaMenuImageLeft_Image_Attributes);
		private static DataObjectDecoratorAttributeBase[] AreaMenuImageLeft_Image_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new NoConstraintsAttribute(),// No validity checks for this data object
				new NotPrintableAttribute(),// This data object is not printable
				new ConstantEDDImagePathAttribute("ImageResources","cm14.jpg"),// The image for this data object
			};
		}
		/// <summary>
		/// Referenced as "$.ImageContainer.AreaMenuImageRight_Image", so renaming this field breaks
		/// the right image menu.
		/// </summary>
		public EDDImageDataObject AreaMenuImageRight_Image = new EDDImageDataObject(AreaMenuImageRight_Image_Attributes);
		private static DataObjectDecoratorAttributeBase[] AreaMenuImageRight_Image_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new NoConstraintsAttribute(),// No validity checks for this data object
				new NotPrintableAttribute(),// This data object is not printable
				new ConstantEDDImagePathAttribute("ImageResources","eh_logo.gif"),// The image for this data object
			};
		}
		/// <summary>
		/// The four FMCS icons below all follow the same pattern and differ only in file name. File
		/// names contain spaces and must match the resource names exactly.
		/// </summary>
		public EDDImageDataObject FMCS_OK_Image = new EDDImageDataObject(FMCS_OK_Image_Attributes);
		private static DataObjectDecoratorAttributeBase[] FMCS_OK_Image_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new NoConstraintsAttribute(),// No validity checks for this data object
				new NotPrintableAttribute(),// This data object is not printable
				new ConstantEDDImagePathAttribute("ImageResources","device ok.ico"),// The image for this data object
			};
		}
		/// <summary>
		/// Icon for the failure status.
		/// </summary>
		public EDDImageDataObject FMCS_Failure_Image = new EDDImageDataObject(FMCS_Failure_Image_Attributes);
		private static DataObjectDecoratorAttributeBase[] FMCS_Failure_Image_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new NoConstraintsAttribute(),// No validity checks for this data object
				new NotPrintableAttribute(),// This data object is not printable
				new ConstantEDDImagePathAttribute("ImageResources","device failure.ico"),// The image for this data object
			};
		}
		/// <summary>
		/// Icon for the maintenance-required status.
		/// </summary>
		public EDDImageDataObject FMCS_Maintenance_Image = new EDDImageDataObject(FMCS_Maintenance_Image_Attributes);
		private static DataObjectDecoratorAttributeBase[] FMCS_Maintenance_Image_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new NoConstraintsAttribute(),// No validity checks for this data object
				new NotPrintableAttribute(),// This data object is not printable
				new ConstantEDDImagePathAttribute("ImageResources","device maintenance required.ico"),// The image for this data object
			};
		}
		/// <summary>
		/// Icon for the out-of-specification status, loaded from a file named "off specification".
		/// </summary>
		public EDDImageDataObject FMCS_OutOfSpec_Image = new EDDImageDataObject(FMCS_OutOfSpec_Image_Attributes);
		private static DataObjectDecoratorAttributeBase[] FMCS_OutOfSpec_Image_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new NoConstraintsAttribute(),// No validity checks for this data object
				new NotPrintableAttribute(),// This data object is not printable
				new ConstantEDDImagePathAttribute("ImageResources","device off specification.ico"),// The image for this data object
			};
		}
	}
}
