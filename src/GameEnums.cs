/// <summary>
/// The train's camera views. UpdateCamIndex steps through the values 0 to 3 by cast.
/// </summary>
public enum CamView { FreeOrbit, DriveView }

public enum Gamestate { Active, Paused, LevelCompleted }

public enum FailType { Crashed, TimeOut, WrongStation }
