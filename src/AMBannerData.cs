using UnityEngine;

public enum AMPosition
{
	Top,
	Bottom
}

#if UNITY_ANDROID
public enum AccountName
{
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex,
}
#endif
