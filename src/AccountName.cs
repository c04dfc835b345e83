/*
 * Declares eight enum constants, implicitly numbered zero through seven in order.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public enum AccountName {
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex,
    TormeVik,
}
