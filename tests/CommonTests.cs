/*
 * Checks the shared library's text formats and lookup tables by round trips: each test builds a
 * value, turns it into text with Compress or CompressToShort, reads it back with the matching
 * Decompress call and compares the fields in tuples. The track record tests also count the
 * comma-separated parts to pin each layout's length, and cut the text to fewer parts to check that
 * shorter, older layouts still decode. Bad input is checked with Assert.Throws, which demands the
 * exact exception type, so the library must throw a plain Exception there, and a FormatException
 * for a bad team id. The tests share no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Props;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shared library's calls: QR codes, track records, short records, teams and prop states.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void DecodeQrGivesTheCommandAndItsParts()
        {
            var id = Guid.NewGuid().ToString();

            var result = QrCodeUtility.DecodeQr("ARES/JoinSquad/" + id);

            Assert.Equal(QrCommands.JoinSquad, result.Command);
            // Parameters keeps the command's name as its first item, so the id is the second item,
            // not the first.
            Assert.Equal(new List<string> { "JoinSquad", id }, result.Parameters);
        }

        /// <summary>
        /// Each text must give QrCommands.ERROR rather than throw: null, empty, prefix and command
        /// with no parameter, a prefix other than ARES, and a command name that QrCommands lacks.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("ARES/JoinSquad")]
        [InlineData("OTHER/JoinSquad/1")]
        [InlineData("ARES/Unknown/1")]
        public void DecodeQrGivesErrorForNullEmptyShortForeignOrUnknownText(string text)
        {
            Assert.Equal(QrCommands.ERROR, QrCodeUtility.DecodeQr(text).Command);
        }

        [Fact]
        public void PlayerRecordComesBackWithCommasInItsLabelAndNames()
        {
            var record = new TrackRecord
            {
                Id = Guid.NewGuid(), Type = AssetType.PlayerHit, Latitude = 45.5, Longitude = -9.25,
                Level = PlayerLevel.SquadLeader, Label = "Doe, J", SquadId = Guid.NewGuid(), SquadName = "Alpha, 1",
                TeamId = Guid.NewGuid(), TeamName = "Red"
            };

            var text = record.Compress();
            var back = TrackRecord.Decompress(text);

            // Split counts 14 parts even though Label and SquadName each hold a comma, so Compress
            // must keep those commas from reading as separators, and Decompress must give them
            // back, as the asserts below require.
            Assert.Equal(14, text.Split(',').Length);
            // The record never sets IsActive, yet it must come back true.
            Assert.Equal((record.Id, record.Type, 45.5, -9.25, PlayerLevel.SquadLeader, "Doe, J", true),
                (back.Id, back.Type, back.Latitude, back.Longitude, back.Level, back.Label, back.IsActive));
            Assert.Equal((record.SquadId, "Alpha, 1", record.TeamId, "Red"), (back.SquadId, back.SquadName, back.TeamId, back.TeamName));
            // The platoon and company fields, left unset, must come back null.
            Assert.Equal((null, null, null, null), (back.PlatoonId, back.PlatoonName, back.CompanyId, back.CompanyName));
        }

        [Fact]
        public void PoiAndOrderRecordsComeBackWithTheirCreator()
        {
            var record = new TrackRecord
            {
                Id = Guid.NewGuid(), Type = AssetType.AttackOrder, Latitude = 1.5, Longitude = 2.5,
                CreatorId = Guid.NewGuid(), Level = PlayerLevel.PlatoonLeader
            };

            var text = record.Compress();
            var back = TrackRecord.Decompress(text);

            // Six parts: this layout carries CreatorId and Level but no label, so Label comes back
            // as an empty string, not null.
            Assert.Equal(6, text.Split(',').Length);
            Assert.Equal((record.Id, AssetType.AttackOrder, 1.5, 2.5, record.CreatorId, PlayerLevel.PlatoonLeader, ""),
                (back.Id, back.Type, back.Latitude, back.Longitude, back.CreatorId, back.Level, back.Label));
            // Clearing CreatorId checks that a missing creator also survives the round trip as
            // null.
            record.CreatorId = null;
            Assert.Null(TrackRecord.Decompress(record.Compress()).CreatorId);
        }

        [Fact]
        public void MapAnnotationComesBackInItsLayoutAndTheOlderOne()
        {
            var record = new TrackRecord
            {
                Id = Guid.NewGuid(), Type = AssetType.MapAnnotation, Label = "Hill, north", Description = "Go, now",
                Level = PlayerLevel.General, FillColor = "rgba(1,2,3,1)", CreatorId = Guid.NewGuid()
            };

            var parts = record.Compress().Split(',');
            var back = TrackRecord.Decompress(string.Join(",", parts));
            // Taking 8 of the 9 parts drops the creator, as older.CreatorId coming back null
            // shows, while Label and FillColor still decode.
            var older = TrackRecord.Decompress(string.Join(",", parts.Take(8)));

            Assert.Equal(9, parts.Length);
            Assert.Equal(("Hill, north", "Go, now", PlayerLevel.General, "rgba(1,2,3,1)", record.CreatorId),
                (back.Label, back.Description, back.Level, back.FillColor, back.CreatorId));
            Assert.Equal(("Hill, north", "rgba(1,2,3,1)", null), (older.Label, older.FillColor, older.CreatorId));
            record.CreatorId = null;
            Assert.Null(TrackRecord.Decompress(record.Compress()).CreatorId);
        }

        [Fact]
        public void ObjectiveComesBackInItsLayoutAndTheOlderOnes()
        {
            var record = new TrackRecord
            {
                Id = Guid.NewGuid(), Type = AssetType.Objective, Label = "Bridge", Description = "Hold, it",
                IconName = "flag", CreatorId = Guid.NewGuid()
            };

            var parts = record.Compress().Split(',');
            var back = TrackRecord.Decompress(string.Join(",", parts));
            var withCreator = TrackRecord.Decompress(string.Join(",", parts.Take(9)));
            var withoutCreator = TrackRecord.Decompress(string.Join(",", parts.Take(8)));

            // Ten parts: the record sets no FillColor, yet the full text gives back a fixed one;
            // the 9-part layout gives FillColor null, and the 8-part layout also loses CreatorId.
            Assert.Equal(10, parts.Length);
            Assert.Equal(("Bridge", "Hold, it", "flag", record.CreatorId, "rgba(247,88,29,1)"),
                (back.Label, back.Description, back.IconName, back.CreatorId, back.FillColor));
            Assert.Equal(("flag", record.CreatorId, null), (withCreator.IconName, withCreator.CreatorId, withCreator.FillColor));
            Assert.Equal(("flag", null), (withoutCreator.IconName, withoutCreator.CreatorId));
            record.CreatorId = null;
            Assert.Null(TrackRecord.Decompress(record.Compress()).CreatorId);
        }

        [Fact]
        public void TrackRecordRefusesPropsShortTextAndAnUnknownObjectiveLayout()
        {
            var objective = new TrackRecord { Type = AssetType.Objective, Label = "", Description = "", CreatorId = Guid.NewGuid() };

            // Props cannot be written at all, and a three-part text is too short for any layout.
            Assert.Throws<Exception>(() => new TrackRecord { Type = AssetType.Props }.Compress());
            Assert.Throws<Exception>(() => TrackRecord.Decompress("a,0,1"));
            // An objective text with an eleventh part matches none of the 8, 9 or 10-part layouts,
            // so Decompress must throw rather than ignore the extra part.
            Assert.Throws<Exception>(() => TrackRecord.Decompress(objective.Compress() + ",extra"));
        }

        [Fact]
        public void ShortTrackRecordComesBackAndExpandsToATrackRecord()
        {
            var record = new ShortTrackRecord { Id = Guid.NewGuid(), Latitude = 45.5, Longitude = 9.25, Type = AssetType.PlayerNeedMedic, Level = PlayerLevel.CompanyLeader };

            var back = ShortTrackRecord.Decompress(record.Compress());
            var full = ShortTrackRecord.DecompressToTrackRecord(record.Compress());

            Assert.Equal((record.Id, 45.5, 9.25, AssetType.PlayerNeedMedic, PlayerLevel.CompanyLeader),
                (back.Id, back.Latitude, back.Longitude, back.Type, back.Level));
            // DecompressToTrackRecord fills what the short text lacks: Label "", IsActive true and
            // SquadId null.
            Assert.Equal((record.Id, 45.5, 9.25, AssetType.PlayerNeedMedic, PlayerLevel.CompanyLeader, "", true, null),
                (full.Id, full.Latitude, full.Longitude, full.Type, full.Level, full.Label, full.IsActive, full.SquadId));
        }

        [Fact]
        public void ShortTrackRecordRefusesAFullRecord()
        {
            var full = new TrackRecord { Id = Guid.NewGuid(), Type = AssetType.FriendlyPOI, CreatorId = Guid.NewGuid() };

            // The short reader must refuse a full record's text rather than read its first parts.
            Assert.Throws<Exception>(() => ShortTrackRecord.Decompress(full.Compress()));
        }

        [Fact]
        public void TeamComesBackFromItsShortText()
        {
            var team = new TeamInfo { Id = Guid.NewGuid(), Name = "Red", Color = "red", IsActive = true };

            var back = TeamInfo.DecompressShort(team.CompressToShort());

            // IsActive goes in as true but comes back false, because the short text does not carry
            // it.
            Assert.Equal((team.Id, "Red", "red", false), (back.Id, back.Name, back.Color, back.IsActive));
        }

        [Fact]
        public void TeamRefusesABadText()
        {
            // Two parts where three are needed give a plain Exception.
            Assert.Throws<Exception>(() => TeamInfo.DecompressShort(Guid.NewGuid() + ",Red"));
            // Three parts whose first, "7", is no Guid must give exactly FormatException.
            Assert.Throws<FormatException>(() => TeamInfo.DecompressShort("7,Red,red"));
        }

        [Fact]
        public void BombStatsGivesTheLabelsIconColourAndNextStatus()
        {
            // Keys join the mode and status names with one space, so this key is "Bomb Armed".
            var armed = BombModeTextAndIcon.BombStats[BombMode.Bomb + " " + BombStatus.Armed];
            var vehicle = BombModeTextAndIcon.BombStats[BombMode.Vehicle + " " + BombStatus.Disabled];

            Assert.Equal(("Bomb armed", "Defuse bomb", "bomb", "Red", BombStatus.Defused, false),
                (armed.StatusLabel, armed.NextStatusLabel, armed.ImageName, armed.ImageColor, armed.NextStatus, armed.OnlyForGM));
            // The same Disabled status leads on to Exploded for a vehicle, so the next status
            // depends on the mode.
            Assert.Equal(BombStatus.Exploded, vehicle.NextStatus);
        }
    }
}
