namespace Norvirex.AppDevKit.Query2.Properties {
    public partial class Resources {
        
        public static string LASER_11430 {
            get {
                return ResourceManager.GetString("LASER_11430", resourceCulture);
            }
        }
        
        public static string LASER_11431 {
            get {
                return ResourceManager.GetString("LASER_11431", resourceCulture);
            }
        }
        
        public static string LASER_11432 {
            get {
                return ResourceManager.GetString("LASER_11432", resourceCulture);
            }
        }
        
        public static string LASER_11433 {
            get {
                return ResourceManager.GetString("LASER_11433", resourceCulture);
            }
        }
        
        public static string LASER_11434 {
            get {
                return ResourceManager.GetString("LASER_11434", resourceCulture);
            }
        }
        
        public static string LASER_11435 {
            get {
                return ResourceManager.GetString("LASER_11435", resourceCulture);
            }
        }
        
        public static string LASER_11436 {
            get {
                return ResourceManager.GetString("LASER_11436", resourceCulture);
            }
        }
        
        public static string LASER_11437 {
            get {
                return ResourceManager.GetString("LASER_11437", resourceCulture);
            }
        }
        
        public static string LASER_11438 {
            get {
                return ResourceManager.GetString("LASER_11438", resourceCulture);
            }
        }
        
        public static string LASER_11439 {
            get {
                return ResourceManager.GetString("LASER_11439", resourceCulture);
            }
        }
        
        public static string LASER_11440 {
            get {
                return ResourceManager.GetString("LASER_11440", resourceCulture);
            }
        }
        
        public static string LASER_11441 {
            get {
                return ResourceManager.GetString("LASER_11441", resourceCulture);
            }
        }
        
        public static string LASER_11442 {
            get {
                return ResourceManager.GetString("LASER_11442", resourceCulture);
            }
        }
        
        public static string LASER_11443 {
            get {
                return ResourceManager.GetString("LASER_11443", resourceCulture);
            }
        }
        
        public static string LASER_11444 {
            get {
                return ResourceManager.GetString("LASER_11444", resourceCulture);
            }
        }
        
        public static string LASER_11445 {
            get {
                return ResourceManager.GetString("LASER_11445", resourceCulture);
            }
        }
        
        public static string LASER_11446 {
            get {
                return ResourceManager.GetString("LASER_11446", resourceCulture);
            }
        }
        
        public static string LASER_11447 {
            get {
                return ResourceManager.GetString("LASER_11447", resourceCulture);
            }
        }
        
        public static string LASER_11448 {
            get {
                return ResourceManager.GetString("LASER_11448", resourceCulture);
            }
        }
        
        public static string LASER_11449 {
            get {
                return ResourceManager.GetString("LASER_11449", resourceCulture);
            }
        }
        
        public static string LASER_11450 {
            get {
                return ResourceManager.GetString("LASER_11450", resourceCulture);
            }
        }
        
        public static string LASER_11451 {
            get {
                return ResourceManager.GetString("LASER_11451", resourceCulture);
            }
        }
        
        public static string LASER_11452 {
            get {
                return ResourceManager.GetString("LASER_11452", resourceCulture);
            }
        }
        
        public static string LASER_11453 {
            get {
                return ResourceManager.GetString("LASER_11453", resourceCulture);
            }
        }
        
        public static string LASER_11454 {
            get {
                return ResourceManager.GetString("LASER_11454", resourceCulture);
            }
        }
        
        public static string LASER_11455 {
            get {
                return ResourceManager.GetString("LASER_11455", resourceCulture);
            }
        }
        
        public static string LASER_11456 {
            get {
                return ResourceManager.GetString("LASER_11456", resourceCulture);
            }
        }
        
        public static string LASER_11457 {
            get {
                return ResourceManager.GetString("LASER_11457", resourceCulture);
            }
        }
        
        public static string LASER_11458 {
            get {
                return ResourceManager.GetString("LASER_11458", resourceCulture);
            }
        }
        
        public static string LASER_11459 {
            get {
                return ResourceManager.GetString("LASER_11459", resourceCulture);
            }
        }
        
        public static string LASER_11460 {
            get {
                return ResourceManager.GetString("LASER_11460", resourceCulture);
            }
        }
        
        public static string LASER_11461 {
            get {
                return ResourceManager.GetString("LASER_11461", resourceCulture);
            }
        }
        
        public static string LASER_11462 {
            get {
                return ResourceManager.GetString("LASER_11462", resourceCulture);
            }
        }
        
        public static string LASER_11463 {
            get {
                return ResourceManager.GetString("LASER_11463", resourceCulture);
            }
        }
        
        public static string LASER_11464 {
            get {
                return ResourceManager.GetString("LASER_11464", resourceCulture);
            }
        }
        
        public static string LASER_11465 {
            get {
                return ResourceManager.GetString("LASER_11465", resourceCulture);
            }
        }
        
        public static string LASER_11466 {
            get {
                return ResourceManager.GetString("LASER_11466", resourceCulture);
            }
        }
        
        public static string LASER_11467 {
            get {
                return ResourceManager.GetString("LASER_11467", resourceCulture);
            }
        }
        
        public static string LASER_11468 {
            get {
                return ResourceManager.GetString("LASER_11468", resourceCulture);
            }
        }
        
        public static string LASER_11469 {
            get {
                return ResourceManager.GetString("LASER_11469", resourceCulture);
            }
        }
        
        public static string LASER_11470 {
            get {
                return ResourceManager.GetString("LASER_11470", resourceCulture);
            }
        }
        
        public static string LASER_11471 {
            get {
                return ResourceManager.GetString("LASER_11471", resourceCulture);
            }
        }
        
        public static string LASER_11472 {
            get {
                return ResourceManager.GetString("LASER_11472", resourceCulture);
            }
        }
        
        public static string LASER_11473 {
            get {
                return ResourceManager.GetString("LASER_11473", resourceCulture);
            }
        }
        
        public static string LASER_11474 {
            get {
                return ResourceManager.GetString("LASER_11474", resourceCulture);
            }
        }
        
        public static string LASER_11475 {
            get {
                return ResourceManager.GetString("LASER_11475", resourceCulture);
            }
        }
        
        public static string LASER_11476 {
            get {
                return ResourceManager.GetString("LASER_11476", resourceCulture);
            }
        }
        
        public static string LASER_11477 {
            get {
                return ResourceManager.GetString("LASER_11477", resourceCulture);
            }
        }
        
        public static string LASER_11478 {
            get {
                return ResourceManager.GetString("LASER_11478", resourceCulture);
            }
        }
        
        public static string LASER_11479 {
            get {
                return ResourceManager.GetString("LASER_11479", resourceCulture);
            }
        }
        
        public static string LASER_11480 {
            get {
                return ResourceManager.GetString("LASER_11480", resourceCulture);
            }
        }
        
        public static string LASER_11481 {
            get {
                return ResourceManager.GetString("LASER_11481", resourceCulture);
            }
        }
        
        public static string LASER_11482 {
            get {
                return ResourceManager.GetString("LASER_11482", resourceCulture);
            }
        }
        
        public static string LASER_11483 {
            get {
                return ResourceManager.GetString("LASER_11483", resourceCulture);
            }
        }
        
        public static string LASER_11484 {
            get {
                return ResourceManager.GetString("LASER_11484", resourceCulture);
            }
        }
        
        public static string LASER_11485 {
            get {
                return ResourceManager.GetString("LASER_11485", resourceCulture);
            }
        }
        
        public static string LASER_11486 {
            get {
                return ResourceManager.GetString("LASER_11486", resourceCulture);
            }
        }
        
        public static string LASER_11487 {
            get {
                return ResourceManager.GetString("LASER_11487", resourceCulture);
            }
        }
        
        public static string LASER_11488 {
            get {
                return ResourceManager.GetString("LASER_11488", resourceCulture);
            }
        }
        
        public static string LASER_11489 {
            get {
                return ResourceManager.GetString("LASER_11489", resourceCulture);
            }
        }
        
        public static string LASER_11490 {
            get {
                return ResourceManager.GetString("LASER_11490", resourceCulture);
            }
        }
        
        public static string LASER_11491 {
            get {
                return ResourceManager.GetString("LASER_11491", resourceCulture);
            }
        }
        
        public static string LASER_11492 {
            get {
                return ResourceManager.GetString("LASER_11492", resourceCulture);
            }
        }
        
        public static string LASER_11493 {
            get {
                return ResourceManager.GetString("LASER_11493", resourceCulture);
            }
        }
        
        public static string LASER_11494 {
            get {
                return ResourceManager.GetString("LASER_11494", resourceCulture);
            }
        }
        
        public static string LASER_11495 {
            get {
                return ResourceManager.GetString("LASER_11495", resourceCulture);
            }
        }
        
        public static string LASER_11496 {
            get {
                return ResourceManager.GetString("LASER_11496", resourceCulture);
            }
        }
        
        public static string LASER_11497 {
            get {
                return ResourceManager.GetString("LASER_11497", resourceCulture);
            }
        }
        
        public static string LASER_11498 {
            get {
                return ResourceManager.GetString("LASER_11498", resourceCulture);
            }
        }
        
        public static string LASER_11499 {
            get {
                return ResourceManager.GetString("LASER_11499", resourceCulture);
            }
        }
        
        public static string LASER_11500 {
            get {
                return ResourceManager.GetString("LASER_11500", resourceCulture);
            }
        }
        
        public static string LASER_11501 {
            get {
                return ResourceManager.GetString("LASER_11501", resourceCulture);
            }
        }
        
        public static string LASER_11502 {
            get {
                return ResourceManager.GetString("LASER_11502", resourceCulture);
            }
        }
        
        public static string LASER_11503 {
            get {
                return ResourceManager.GetString("LASER_11503", resourceCulture);
            }
        }
        
        public static string LASER_11504 {
            get {
                return ResourceManager.GetString("LASER_11504", resourceCulture);
            }
        }
        
        public static string LASER_11505 {
            get {
                return ResourceManager.GetString("LASER_11505", resourceCulture);
            }
        }
        
        public static string LASER_11506 {
            get {
                return ResourceManager.GetString("LASER_11506", resourceCulture);
            }
        }
        
        public static string LASER_11507 {
            get {
                return ResourceManager.GetString("LASER_11507", resourceCulture);
            }
        }
        
        public static string LASER_11508 {
            get {
                return ResourceManager.GetString("LASER_11508", resourceCulture);
            }
        }
        
        public static string LASER_11509 {
            get {
                return ResourceManager.GetString("LASER_11509", resourceCulture);
            }
        }
        
        public static string LASER_11510 {
            get {
                return ResourceManager.GetString("LASER_11510", resourceCulture);
            }
        }
        
        public static string LASER_11511 {
            get {
                return ResourceManager.GetString("LASER_11511", resourceCulture);
            }
        }
        
        public static string LASER_11512 {
            get {
                return ResourceManager.GetString("LASER_11512", resourceCulture);
            }
        }
        
        public static string LASER_11513 {
            get {
                return ResourceManager.GetString("LASER_11513", resourceCulture);
            }
        }
        
        public static string LASER_11514 {
            get {
                return ResourceManager.GetString("LASER_11514", resourceCulture);
            }
        }
        
        public static string LASER_11515 {
            get {
                return ResourceManager.GetString("LASER_11515", resourceCulture);
            }
        }
        
        public static string LASER_11516 {
            get {
                return ResourceManager.GetString("LASER_11516", resourceCulture);
            }
        }
        
        public static string LASER_11517 {
            get {
                return ResourceManager.GetString("LASER_11517", resourceCulture);
            }
        }
        
        public static string LASER_11518 {
            get {
                return ResourceManager.GetString("LASER_11518", resourceCulture);
            }
        }
        
        public static string LASER_11519 {
            get {
                return ResourceManager.GetString("LASER_11519", resourceCulture);
            }
        }
        
        public static string LASER_11520 {
            get {
                return ResourceManager.GetString("LASER_11520", resourceCulture);
            }
        }
        
        public static string LASER_11521 {
            get {
                return ResourceManager.GetString("LASER_11521", resourceCulture);
            }
        }
        
        public static string LASER_11522 {
            get {
                return ResourceManager.GetString("LASER_11522", resourceCulture);
            }
        }
        
        public static string LASER_11523 {
            get {
                return ResourceManager.GetString("LASER_11523", resourceCulture);
            }
        }
        
        public static string LASER_11524 {
            get {
                return ResourceManager.GetString("LASER_11524", resourceCulture);
            }
        }
        
        public static string LASER_11525 {
            get {
                return ResourceManager.GetString("LASER_11525", resourceCulture);
            }
        }
        
        public static string LASER_11526 {
            get {
                return ResourceManager.GetString("LASER_11526", resourceCulture);
            }
        }
        
        public static string LASER_11527 {
            get {
                return ResourceManager.GetString("LASER_11527", resourceCulture);
            }
        }
        
        public static string LASER_11528 {
            get {
                return ResourceManager.GetString("LASER_11528", resourceCulture);
            }
        }
        
        public static string LASER_11529 {
            get {
                return ResourceManager.GetString("LASER_11529", resourceCulture);
            }
        }
        
        public static string LASER_11530 {
            get {
                return ResourceManager.GetString("LASER_11530", resourceCulture);
            }
        }
        
        public static string LASER_11531 {
            get {
                return ResourceManager.GetString("LASER_11531", resourceCulture);
            }
        }
        
        public static string LASER_11532 {
            get {
                return ResourceManager.GetString("LASER_11532", resourceCulture);
            }
        }
        
        public static string LASER_11533 {
            get {
                return ResourceManager.GetString("LASER_11533", resourceCulture);
            }
        }
        
        public static string LASER_11534 {
            get {
                return ResourceManager.GetString("LASER_11534", resourceCulture);
            }
        }
        
        public static string LASER_11535 {
            get {
                return ResourceManager.GetString("LASER_11535", resourceCulture);
            }
        }
        
        public static string LASER_11536 {
            get {
                return ResourceManager.GetString("LASER_11536", resourceCulture);
            }
        }
        
        public static string LASER_11537 {
            get {
                return ResourceManager.GetString("LASER_11537", resourceCulture);
            }
        }
        
        public static string LASER_11538 {
            get {
                return ResourceManager.GetString("LASER_11538", resourceCulture);
            }
        }
        
        public static string LASER_11539 {
            get {
                return ResourceManager.GetString("LASER_11539", resourceCulture);
            }
        }
        
        public static string LASER_11540 {
            get {
                return ResourceManager.GetString("LASER_11540", resourceCulture);
            }
        }
        
        public static string LASER_11541 {
            get {
                return ResourceManager.GetString("LASER_11541", resourceCulture);
            }
        }
        
        public static string LASER_11542 {
            get {
                return ResourceManager.GetString("LASER_11542", resourceCulture);
            }
        }
        
        public static string LASER_11543 {
            get {
                return ResourceManager.GetString("LASER_11543", resourceCulture);
            }
        }
        
        public static string LASER_11544 {
            get {
                return ResourceManager.GetString("LASER_11544", resourceCulture);
            }
        }
        
        public static string LASER_11545 {
            get {
                return ResourceManager.GetString("LASER_11545", resourceCulture);
            }
        }
        
        public static string LASER_11546 {
            get {
                return ResourceManager.GetString("LASER_11546", resourceCulture);
            }
        }
        
        public static string LASER_11547 {
            get {
                return ResourceManager.GetString("LASER_11547", resourceCulture);
            }
        }
        
        public static string LASER_11548 {
            get {
                return ResourceManager.GetString("LASER_11548", resourceCulture);
            }
        }
        
        public static string LASER_11549 {
            get {
                return ResourceManager.GetString("LASER_11549", resourceCulture);
            }
        }
        
        public static string LASER_11550 {
            get {
                return ResourceManager.GetString("LASER_11550", resourceCulture);
            }
        }
        
        public static string LASER_11551 {
            get {
                return ResourceManager.GetString("LASER_11551", resourceCulture);
            }
        }
        
        public static string LASER_11552 {
            get {
                return ResourceManager.GetString("LASER_11552", resourceCulture);
            }
        }
        
        public static string LASER_11553 {
            get {
                return ResourceManager.GetString("LASER_11553", resourceCulture);
            }
        }
        
        public static string LASER_11554 {
            get {
                return ResourceManager.GetString("LASER_11554", resourceCulture);
            }
        }
        
        public static string LASER_11555 {
            get {
                return ResourceManager.GetString("LASER_11555", resourceCulture);
            }
        }
        
        public static string LASER_11556 {
            get {
                return ResourceManager.GetString("LASER_11556", resourceCulture);
            }
        }
        
        public static string LASER_11557 {
            get {
                return ResourceManager.GetString("LASER_11557", resourceCulture);
            }
        }
        
        public static string LASER_11558 {
            get {
                return ResourceManager.GetString("LASER_11558", resourceCulture);
            }
        }
        
        public static string LASER_11559 {
            get {
                return ResourceManager.GetString("LASER_11559", resourceCulture);
            }
        }
        
        public static string LASER_11560 {
            get {
                return ResourceManager.GetString("LASER_11560", resourceCulture);
            }
        }
        
        public static string LASER_11561 {
            get {
                return ResourceManager.GetString("LASER_11561", resourceCulture);
            }
        }
        
        public static string LASER_11562 {
            get {
                return ResourceManager.GetString("LASER_11562", resourceCulture);
            }
        }
        
        public static string LASER_11563 {
            get {
                return ResourceManager.GetString("LASER_11563", resourceCulture);
            }
        }
        
        public static string LASER_11564 {
            get {
                return ResourceManager.GetString("LASER_11564", resourceCulture);
            }
        }
        
        public static string LASER_11565 {
            get {
                return ResourceManager.GetString("LASER_11565", resourceCulture);
            }
        }
        
        public static string LASER_11566 {
            get {
                return ResourceManager.GetString("LASER_11566", resourceCulture);
            }
        }
        
        public static string LASER_11567 {
            get {
                return ResourceManager.GetString("LASER_11567", resourceCulture);
            }
        }
        
        public static string LASER_11568 {
            get {
                return ResourceManager.GetString("LASER_11568", resourceCulture);
            }
        }
        
        public static string LASER_11569 {
            get {
                return ResourceManager.GetString("LASER_11569", resourceCulture);
            }
        }
        
        public static string LASER_11570 {
            get {
                return ResourceManager.GetString("LASER_11570", resourceCulture);
            }
        }
        
        public static string LASER_11571 {
            get {
                return ResourceManager.GetString("LASER_11571", resourceCulture);
            }
        }
        
        public static string LASER_11572 {
            get {
                return ResourceManager.GetString("LASER_11572", resourceCulture);
            }
        }
        
        public static string LASER_11573 {
            get {
                return ResourceManager.GetString("LASER_11573", resourceCulture);
            }
        }
        
        public static string LASER_11574 {
            get {
                return ResourceManager.GetString("LASER_11574", resourceCulture);
            }
        }
        
        public static string LASER_11575 {
            get {
                return ResourceManager.GetString("LASER_11575", resourceCulture);
            }
        }
        
        public static string LASER_11576 {
            get {
                return ResourceManager.GetString("LASER_11576", resourceCulture);
            }
        }
        
        public static string LASER_11577 {
            get {
                return ResourceManager.GetString("LASER_11577", resourceCulture);
            }
        }
        
        public static string LASER_11578 {
            get {
                return ResourceManager.GetString("LASER_11578", resourceCulture);
            }
        }
        
        public static string LASER_11579 {
            get {
                return ResourceManager.GetString("LASER_11579", resourceCulture);
            }
        }
        
        public static string LASER_11580 {
            get {
                return ResourceManager.GetString("LASER_11580", resourceCulture);
            }
        }
        
        public static string LASER_11581 {
            get {
                return ResourceManager.GetString("LASER_11581", resourceCulture);
            }
        }
        
        public static string LASER_11582 {
            get {
                return ResourceManager.GetString("LASER_11582", resourceCulture);
            }
        }
        
        public static string LASER_11583 {
            get {
                return ResourceManager.GetString("LASER_11583", resourceCulture);
            }
        }
        
        public static string LASER_11584 {
            get {
                return ResourceManager.GetString("LASER_11584", resourceCulture);
            }
        }
        
        public static string LASER_11585 {
            get {
                return ResourceManager.GetString("LASER_11585", resourceCulture);
            }
        }
        
        public static string LASER_11586 {
            get {
                return ResourceManager.GetString("LASER_11586", resourceCulture);
            }
        }
        
        public static string LASER_11587 {
            get {
                return ResourceManager.GetString("LASER_11587", resourceCulture);
            }
        }
        
        public static string LASER_11588 {
            get {
                return ResourceManager.GetString("LASER_11588", resourceCulture);
            }
        }
        
        public static string LASER_11589 {
            get {
                return ResourceManager.GetString("LASER_11589", resourceCulture);
            }
        }
        
        public static string LASER_11590 {
            get {
                return ResourceManager.GetString("LASER_11590", resourceCulture);
            }
        }
        
        public static string LASER_11591 {
            get {
                return ResourceManager.GetString("LASER_11591", resourceCulture);
            }
        }
        
        public static string LASER_11592 {
            get {
                return ResourceManager.GetString("LASER_11592", resourceCulture);
            }
        }
        
        public static string LASER_11593 {
            get {
                return ResourceManager.GetString("LASER_11593", resourceCulture);
            }
        }
        
        public static string LASER_11594 {
            get {
                return ResourceManager.GetString("LASER_11594", resourceCulture);
            }
        }
        
        public static string LASER_11595 {
            get {
                return ResourceManager.GetString("LASER_11595", resourceCulture);
            }
        }
        
        public static string LASER_11596 {
            get {
                return ResourceManager.GetString("LASER_11596", resourceCulture);
            }
        }
        
        public static string LASER_11597 {
            get {
                return ResourceManager.GetString("LASER_11597", resourceCulture);
            }
        }
        
        public static string LASER_11598 {
            get {
                return ResourceManager.GetString("LASER_11598", resourceCulture);
            }
        }
        
        public static string LASER_11599 {
            get {
                return ResourceManager.GetString("LASER_11599", resourceCulture);
            }
        }
        
        public static string LASER_11600 {
            get {
                return ResourceManager.GetString("LASER_11600", resourceCulture);
            }
        }
        
        public static string LASER_11601 {
            get {
                return ResourceManager.GetString("LASER_11601", resourceCulture);
            }
        }
        
        public static string LASER_11602 {
            get {
                return ResourceManager.GetString("LASER_11602", resourceCulture);
            }
        }
        
        public static string LASER_11603 {
            get {
                return ResourceManager.GetString("LASER_11603", resourceCulture);
            }
        }
        
        public static string LASER_11604 {
            get {
                return ResourceManager.GetString("LASER_11604", resourceCulture);
            }
        }
        
        public static string LASER_11605 {
            get {
                return ResourceManager.GetString("LASER_11605", resourceCulture);
            }
        }
        
        public static string LASER_11606 {
            get {
                return ResourceManager.GetString("LASER_11606", resourceCulture);
            }
        }
        
        public static string LASER_11607 {
            get {
                return ResourceManager.GetString("LASER_11607", resourceCulture);
            }
        }
        
        public static string LASER_11608 {
            get {
                return ResourceManager.GetString("LASER_11608", resourceCulture);
            }
        }
        
        public static string LASER_11609 {
            get {
                return ResourceManager.GetString("LASER_11609", resourceCulture);
            }
        }
        
        public static string LASER_11610 {
            get {
                return ResourceManager.GetString("LASER_11610", resourceCulture);
            }
        }
        
        public static string LASER_11611 {
            get {
                return ResourceManager.GetString("LASER_11611", resourceCulture);
            }
        }
        
        public static string LASER_11612 {
            get {
                return ResourceManager.GetString("LASER_11612", resourceCulture);
            }
        }
        
        public static string LASER_11613 {
            get {
                return ResourceManager.GetString("LASER_11613", resourceCulture);
            }
        }
        
        public static string LASER_11614 {
            get {
                return ResourceManager.GetString("LASER_11614", resourceCulture);
            }
        }
        
        public static string LASER_11615 {
            get {
                return ResourceManager.GetString("LASER_11615", resourceCulture);
            }
        }
        
        public static string LASER_11616 {
            get {
                return ResourceManager.GetString("LASER_11616", resourceCulture);
            }
        }
        
        public static string LASER_11617 {
            get {
                return ResourceManager.GetString("LASER_11617", resourceCulture);
            }
        }
        
        public static string LASER_11618 {
            get {
                return ResourceManager.GetString("LASER_11618", resourceCulture);
            }
        }
        
        public static string LASER_11619 {
            get {
                return ResourceManager.GetString("LASER_11619", resourceCulture);
            }
        }
        
        public static string LASER_11620 {
            get {
                return ResourceManager.GetString("LASER_11620", resourceCulture);
            }
        }
        
        public static string LASER_11621 {
            get {
                return ResourceManager.GetString("LASER_11621", resourceCulture);
            }
        }
        
        public static string LASER_11622 {
            get {
                return ResourceManager.GetString("LASER_11622", resourceCulture);
            }
        }
        
        public static string LASER_11623 {
            get {
                return ResourceManager.GetString("LASER_11623", resourceCulture);
            }
        }
        
        public static string LASER_11624 {
            get {
                return ResourceManager.GetString("LASER_11624", resourceCulture);
            }
        }
        
        public static string LASER_11625 {
            get {
                return ResourceManager.GetString("LASER_11625", resourceCulture);
            }
        }
        
        public static string LASER_11626 {
            get {
                return ResourceManager.GetString("LASER_11626", resourceCulture);
            }
        }
        
        public static string LASER_11627 {
            get {
                return ResourceManager.GetString("LASER_11627", resourceCulture);
            }
        }
        
        public static string LASER_11628 {
            get {
                return ResourceManager.GetString("LASER_11628", resourceCulture);
            }
        }
        
        public static string LASER_11629 {
            get {
                return ResourceManager.GetString("LASER_11629", resourceCulture);
            }
        }
        
        public static string LASER_11630 {
            get {
                return ResourceManager.GetString("LASER_11630", resourceCulture);
            }
        }
        
        public static string LASER_11631 {
            get {
                return ResourceManager.GetString("LASER_11631", resourceCulture);
            }
        }
        
        public static string LASER_11632 {
            get {
                return ResourceManager.GetString("LASER_11632", resourceCulture);
            }
        }
        
        public static string LASER_11633 {
            get {
                return ResourceManager.GetString("LASER_11633", resourceCulture);
            }
        }
        
        public static string LASER_11634 {
            get {
                return ResourceManager.GetString("LASER_11634", resourceCulture);
            }
        }
        
        public static string LASER_11635 {
            get {
                return ResourceManager.GetString("LASER_11635", resourceCulture);
            }
        }
        
        public static string LASER_11636 {
            get {
                return ResourceManager.GetString("LASER_11636", resourceCulture);
            }
        }
        
        public static string LASER_11637 {
            get {
                return ResourceManager.GetString("LASER_11637", resourceCulture);
            }
        }
        
        public static string LASER_11638 {
            get {
                return ResourceManager.GetString("LASER_11638", resourceCulture);
            }
        }
        
        public static string LASER_11639 {
            get {
                return ResourceManager.GetString("LASER_11639", resourceCulture);
            }
        }
        
        public static string LASER_11640 {
            get {
                return ResourceManager.GetString("LASER_11640", resourceCulture);
            }
        }
        
        public static string LASER_11641 {
            get {
                return ResourceManager.GetString("LASER_11641", resourceCulture);
            }
        }
        
        public static string LASER_11642 {
            get {
                return ResourceManager.GetString("LASER_11642", resourceCulture);
            }
        }
        
        public static string LASER_11643 {
            get {
                return ResourceManager.GetString("LASER_11643", resourceCulture);
            }
        }
        
        public static string LASER_11644 {
            get {
                return ResourceManager.GetString("LASER_11644", resourceCulture);
            }
        }
        
        public static string LASER_11645 {
            get {
                return ResourceManager.GetString("LASER_11645", resourceCulture);
            }
        }
        
        public static string LASER_11646 {
            get {
                return ResourceManager.GetString("LASER_11646", resourceCulture);
            }
        }
        
        public static string LASER_11647 {
            get {
                return ResourceManager.GetString("LASER_11647", resourceCulture);
            }
        }
        
        public static string LASER_11648 {
            get {
                return ResourceManager.GetString("LASER_11648", resourceCulture);
            }
        }
        
        public static string LASER_11649 {
            get {
                return ResourceManager.GetString("LASER_11649", resourceCulture);
            }
        }
        
        public static string LASER_11650 {
            get {
                return ResourceManager.GetString("LASER_11650", resourceCulture);
            }
        }
        
        public static string LASER_11651 {
            get {
                return ResourceManager.GetString("LASER_11651", resourceCulture);
            }
        }
        
        public static string LASER_11652 {
            get {
                return ResourceManager.GetString("LASER_11652", resourceCulture);
            }
        }
        
        public static string LASER_11653 {
            get {
                return ResourceManager.GetString("LASER_11653", resourceCulture);
            }
        }
        
        public static string LASER_11654 {
            get {
                return ResourceManager.GetString("LASER_11654", resourceCulture);
            }
        }
        
        public static string LASER_11655 {
            get {
                return ResourceManager.GetString("LASER_11655", resourceCulture);
            }
        }
        
        public static string LASER_11656 {
            get {
                return ResourceManager.GetString("LASER_11656", resourceCulture);
            }
        }
        
        public static string LASER_11657 {
            get {
                return ResourceManager.GetString("LASER_11657", resourceCulture);
            }
        }
        
        public static string LASER_11658 {
            get {
                return ResourceManager.GetString("LASER_11658", resourceCulture);
            }
        }
        
        public static string LASER_11659 {
            get {
                return ResourceManager.GetString("LASER_11659", resourceCulture);
            }
        }
        
        public static string LASER_11660 {
            get {
                return ResourceManager.GetString("LASER_11660", resourceCulture);
            }
        }
        
        public static string LASER_11661 {
            get {
                return ResourceManager.GetString("LASER_11661", resourceCulture);
            }
        }
        
        public static string LASER_11662 {
            get {
                return ResourceManager.GetString("LASER_11662", resourceCulture);
            }
        }
        
        public static string LASER_11663 {
            get {
                return ResourceManager.GetString("LASER_11663", resourceCulture);
            }
        }
        
        public static string LASER_11664 {
            get {
                return ResourceManager.GetString("LASER_11664", resourceCulture);
            }
        }
        
        public static string LASER_11665 {
            get {
                return ResourceManager.GetString("LASER_11665", resourceCulture);
            }
        }
        
        public static string LASER_11666 {
            get {
                return ResourceManager.GetString("LASER_11666", resourceCulture);
            }
        }
        
        public static string LASER_11667 {
            get {
                return ResourceManager.GetString("LASER_11667", resourceCulture);
            }
        }
        
        public static string LASER_11668 {
            get {
                return ResourceManager.GetString("LASER_11668", resourceCulture);
            }
        }
        
        public static string LASER_11669 {
            get {
                return ResourceManager.GetString("LASER_11669", resourceCulture);
            }
        }
        
        public static string LASER_11670 {
            get {
                return ResourceManager.GetString("LASER_11670", resourceCulture);
            }
        }
        
        public static string LASER_11671 {
            get {
                return ResourceManager.GetString("LASER_11671", resourceCulture);
            }
        }
        
        public static string LASER_11672 {
            get {
                return ResourceManager.GetString("LASER_11672", resourceCulture);
            }
        }
        
        public static string LASER_11673 {
            get {
                return ResourceManager.GetString("LASER_11673", resourceCulture);
            }
        }
        
        public static string LASER_11674 {
            get {
                return ResourceManager.GetString("LASER_11674", resourceCulture);
            }
        }
        
        public static string LASER_11675 {
            get {
                return ResourceManager.GetString("LASER_11675", resourceCulture);
            }
        }
        
        public static string LASER_11676 {
            get {
                return ResourceManager.GetString("LASER_11676", resourceCulture);
            }
        }
        
        public static string LASER_11677 {
            get {
                return ResourceManager.GetString("LASER_11677", resourceCulture);
            }
        }
        
        public static string LASER_11678 {
            get {
                return ResourceManager.GetString("LASER_11678", resourceCulture);
            }
        }
        
        public static string LASER_11679 {
            get {
                return ResourceManager.GetString("LASER_11679", resourceCulture);
            }
        }
        
        public static string LASER_11680 {
            get {
                return ResourceManager.GetString("LASER_11680", resourceCulture);
            }
        }
        
        public static string LASER_11681 {
            get {
                return ResourceManager.GetString("LASER_11681", resourceCulture);
            }
        }
        
        public static string LASER_11682 {
            get {
                return ResourceManager.GetString("LASER_11682", resourceCulture);
            }
        }
        
        public static string LASER_11683 {
            get {
                return ResourceManager.GetString("LASER_11683", resourceCulture);
            }
        }
        
        public static string LASER_11684 {
            get {
                return ResourceManager.GetString("LASER_11684", resourceCulture);
            }
        }
        
        public static string LASER_11685 {
            get {
                return ResourceManager.GetString("LASER_11685", resourceCulture);
            }
        }
        
        public static string LASER_11686 {
            get {
                return ResourceManager.GetString("LASER_11686", resourceCulture);
            }
        }
    }
}
