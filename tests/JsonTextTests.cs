// Reading server replies: typed getters, their defaults and Parse's failures.
using System.Text.Json;

namespace SybeTor.Tests;

public class JsonTextTests
{
    /// <summary>
    /// "n" holds a number as a string, "big" needs more than 32 bits, and "a" mixes objects with a
    /// number and null.
    /// </summary>
    private static readonly System.Text.Json.Nodes.JsonObject Reply = JsonText.Parse(
        """{"s":"x","n":"5","i":5,"big":4294967297,"b":true,"o":{"k":1},"a":[{"k":1},2,null,{"k":2}]}""");

    [Fact]
    public void ReadsTypedValues()
    {
        Assert.Equal("x", JsonText.Str(Reply, "s"));
        Assert.Equal(5, JsonText.Int(Reply, "i"));
        Assert.Equal(4294967297L, JsonText.Long(Reply, "big", 0));
        Assert.True(JsonText.Bool(Reply, "b"));
        Assert.Equal(1, JsonText.Int(JsonText.Obj(Reply, "o")!, "k"));
        // Arr yields only the object elements, so 2 and null are skipped and Int reads 1 and 2.
        Assert.Equal([1, 2], JsonText.Arr(Reply, "a").Select(item => JsonText.Int(item, "k")));
    }

    [Fact]
    public void GivesDefaultsForMissingKeysAndOtherKinds()
    {
        Assert.Null(JsonText.Str(Reply, "i"));
        // Getters don't convert between kinds: the string "5" reads as 0, and Int on 4294967297,
        // which is 2^32 + 1, gives 1.
        Assert.Equal(0, JsonText.Int(Reply, "n"));
        Assert.Equal(0, JsonText.Int(Reply, "missing"));
        Assert.Equal(1, JsonText.Int(Reply, "big"));
        Assert.Equal(7, JsonText.Long(Reply, "s", 7));
        Assert.False(JsonText.Bool(Reply, "s"));
        Assert.True(JsonText.Bool(Reply, "missing", true));
        Assert.Null(JsonText.Obj(Reply, "a"));
        Assert.Empty(JsonText.Arr(Reply, "o"));
        // Blank text parses to an empty object.
        Assert.Empty(JsonText.Parse("  "));
    }

    [Fact]
    public void ParseRejectsARootThatIsNotAnObject()
    {
        // Well-formed JSON whose root isn't an object throws ApiException with status 500, while
        // malformed text surfaces as a JsonException.
        var error = Assert.Throws<ApiException>(() => JsonText.Parse("[1]"));
        Assert.Equal((500, "invalid_response"), (error.Status, error.Code));
        Assert.ThrowsAny<JsonException>(() => JsonText.Parse("{"));
    }
}
