/// <summary>
/// Three difficulty levels: Easy, Medium and Hard, with underlying values 0, 1 and 2.
/// </summary>
public enum Difficulty {
	Easy,
	Medium,
	Hard
}
