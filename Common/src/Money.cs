/*
 * Models money items in a game and the wallets that report their values. A Money item has a value,
 * an optional team and owner, a validity window between two dates, the teams allowed to scan it,
 * two free custom fields and flags for uniqueness and team money. TeamWallet and PlayerWallet give
 * a value per team or per player, and GameWallet gathers both lists with a total value.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class Money
    {
        public Guid Id { get; set; }
        public Guid GameId { get; set; }
        public int Value { get; set; }
        public Guid? TeamId { get; set; }
        public Guid? OwnerId { get; set; }
        public DateTime? Timestamp { get; set; }
        public bool IsActive { get; set; }
        public bool IsUnique { get; set; }
        /// <summary>
        /// Ids of the teams whose players may scan this item.
        /// </summary>
        public List<Guid> TeamsThatCanScan { get; set; }
        public DateTime StartValidity { get; set; }
        public DateTime EndValidity { get; set; }
        public string CustomField1 { get; set; }
        public string CustomField2 { get; set; }
        public bool IsTeamMoney { get; set; }
    }

    public class TeamWallet
    {
        public string TeamName { get; set; }
        public string Color { get; set; }
        public Guid TeamId { get; set; }
        public int Value { get; set; }
    }

    public class PlayerWallet
    {
        public string Nickname { get; set; }
        public Guid PlayerId { get; set; }
        public int Value { get; set; }
    }

    public class GameWallet
    {
        public List<PlayerWallet> PlayerWallets { get; set; }
        public List<TeamWallet> TeamWallets { get; set; }
        public int TotalValue { get; set; }
    }
}
