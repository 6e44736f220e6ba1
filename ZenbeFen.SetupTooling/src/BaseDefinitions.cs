namespace BaseDefinitions {
	/// <summary>
	/// State of a package, from not available in the target up to activated. The files were written
	/// against several versions of this enum; the other spellings are the same values under the
	/// names those versions used.
	/// </summary>
	public enum PackageState {
		Unknown,
		NotAvailable,
		Available,
		Deployed,
		Activated,
		UNKNOWN = Unknown,
		NotInstalled = NotAvailable,
		Missing = NotAvailable,
		Installed = Deployed,
	}

	public enum PackageLocation {
		source,
		target,
		Source = source,
	}

	/// <summary>
	/// A step that moves a package between states; the '...Package' names are those of an earlier
	/// version for the same steps.
	/// </summary>
	public enum PackageAction {
		Unknown,
		Copy,
		Deploy,
		Activate,
		Deactivate,
		Clean,
		Remove,
		DeployRepair,
		ActivateRepair,
		CopyPackage = Copy,
		DeployPackage = Deploy,
		ActivatePackage = Activate,
		DeactivatePackage = Deactivate,
		CleanPackage = Clean,
		RemovePackage = Remove,
	}

	/// <summary>
	/// Values written to and read from the ContentType core property of a container.
	/// </summary>
	public enum ContainerContentTypes {
		Unknown,
		SetupContainer,
		ExtractedPackage,
		ZIP,
	}

	public enum ContentDataMimeType {
		textXML,
		textPlain,
		binaryOctetStream,
	}

	public enum RegistryAction {
		Create,
		Remove,
		Write,
		Append,
		Prepend,
	}

	public enum RegistryValueType {
		REG_NULL,
		REG_SZ,
		REG_EXPAND_SZ,
		REG_BINARY,
		REG_DWORD,
		REG_MULTI_SZ,
		REG_QWORD,
	}
}
