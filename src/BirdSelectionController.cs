using UnityEngine;

/// <summary>
/// Bird menu panel between the environment buttons and the level selection. Birds 1 to 7 are Crow,
/// Duck, Eagle, Pigeon, Seagul, Owl and Sparrow.
/// </summary>
public class BirdSelectionController : IMenuController
{
	public void SelectBird(int birdNumber)
	{
		// Sets the bird of the environment chosen on the main menu; EnvID is 1-based.
		if (DataCentre.EnvID == 1) {
			DataCentre.BirdID_Env01 = birdNumber;
		} else if (DataCentre.EnvID == 2) {
			DataCentre.BirdID_Env02 = birdNumber;
		} else if (DataCentre.EnvID == 3) {
			DataCentre.BirdID_Env03 = birdNumber;
		}
	}
}
