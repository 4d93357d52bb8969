# Writes the two small GeoLite2-style test databases into the current folder (run in tests/data: perl make-mmdb.pl;
# needs Debian's libmaxmind-db-writer-perl). Only the tests use them; the .mmdb files are kept in the tree.
use strict; use warnings;
use MaxMind::DB::Writer::Tree;
my %types = (country => 'map', continent => 'map', city => 'map', names => 'map', en => 'utf8_string', iso_code => 'utf8_string', code => 'utf8_string', geoname_id => 'uint32');
for my $kind ('Country', 'City') {
  my $tree = MaxMind::DB::Writer::Tree->new(
    ip_version => 4, record_size => 24, remove_reserved_networks => 0, database_type => "GeoLite2-$kind",
    languages => ['en'], description => { en => "test $kind db" },
    map_key_type_callback => sub { $types{ $_[0] } });
  my %us = (country => { iso_code => 'US', names => { en => 'United States' } }, continent => { code => 'NA', names => { en => 'North America' } });
  $us{city} = { names => { en => 'Boston' } } if $kind eq 'City';
  $tree->insert_network('192.0.2.0/24', \%us);
  $tree->insert_network('198.51.100.0/24', { continent => { code => 'EU', names => { en => 'Europe' } } });
  open my $fh, '>:raw', "GeoLite2-$kind.mmdb" or die; $tree->write_tree($fh); close $fh;
}
